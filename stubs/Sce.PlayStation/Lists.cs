// Stand-in for the device runtime's UI toolkit: list and grid panels that make their items with
// the app's creator and fill them with its updater, keeping every item in memory.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sce.PlayStation.HighLevel.UI
{
	public delegate ListPanelItem ListItemCreator();

	public delegate void ListItemUpdater(ListPanelItem item);

	public enum GridListScrollOrientation { Horizontal, Vertical }

	public class ListPanelItem : Widget
	{
		/// <summary>The item's place in its section (in a grid, in the grid).</summary>
		public int Index { get; internal set; }
	}

	public class ListSection
	{
		private int itemCount;
		internal ListPanel Panel;

		public ListSection(string title, int itemCount)
		{
			Title = title;
			this.itemCount = itemCount;
		}

		public string Title { get; set; }

		/// <summary>The panel follows a change made in place.</summary>
		public int ItemCount {
			get { return itemCount; }
			set {
				itemCount = value;
				Panel?.MakeItems();
			}
		}
	}

	public class ListSectionCollection : Collection<ListSection> { }

	public class ListPanel : Widget
	{
		private ListItemCreator creator;
		private ListItemUpdater updater;
		private ListSectionCollection sections = new ListSectionCollection();
		internal readonly List<ListPanelItem> Items = new List<ListPanelItem>();

		public bool ShowSection { get; set; } = true;
		public bool ShowEmptySection { get; set; } = true;
		public ScrollBarVisibility ScrollBarVisibility { get; set; }

		public void SetListItemCreator(ListItemCreator creator) => this.creator = creator;

		public void SetListItemUpdater(ListItemUpdater updater) => this.updater = updater;

		public ListSectionCollection Sections {
			get { return sections; }
			set {
				sections = value;
				foreach (var section in sections)
					section.Panel = this;
				MakeItems();
			}
		}

		/// <summary>Runs the updater again on every item.</summary>
		public void UpdateItems()
		{
			foreach (var item in Items.ToArray())
				updater?.Invoke(item);
		}

		/// <summary>Makes one item per counted entry, each filled by the updater.</summary>
		internal void MakeItems()
		{
			foreach (var item in Items)
				RemoveChild(item);
			Items.Clear();
			if (creator == null)
				return;
			foreach (var section in sections) {
				for (int i = 0; i < section.ItemCount; i++) {
					var item = creator();
					item.Index = i;
					AddChildLast(item);
					Items.Add(item);
					updater?.Invoke(item);
				}
			}
		}
	}

	public class GridListPanel : Widget
	{
		private ListItemCreator creator;
		private ListItemUpdater updater;
		private int itemCount;
		/// <summary>The items sit in this inner container, so an item's Parent.Parent is the grid.</summary>
		private readonly Widget container = new Widget();
		internal readonly List<ListPanelItem> Items = new List<ListPanelItem>();

		public GridListPanel(GridListScrollOrientation orientation)
		{
			AddChildLast(container);
		}

		public ScrollBarVisibility ScrollBarVisibility { get; set; }
		public bool SnapScroll { get; set; }
		public float ItemWidth { get; set; }
		public float ItemHeight { get; set; }
		public float ItemHorizontalGap { get; set; }

		public void SetListItemCreator(ListItemCreator creator) => this.creator = creator;

		public void SetListItemUpdater(ListItemUpdater updater) => this.updater = updater;

		/// <summary>Removes the items past the count, then makes and fills the missing ones.</summary>
		public int ItemCount {
			get { return itemCount; }
			set {
				itemCount = value;
				while (Items.Count > itemCount) {
					container.RemoveChild(Items[Items.Count - 1]);
					Items.RemoveAt(Items.Count - 1);
				}
				while (creator != null && Items.Count < itemCount) {
					var item = creator();
					item.Index = Items.Count;
					container.AddChildLast(item);
					Items.Add(item);
					updater?.Invoke(item);
				}
			}
		}

		/// <summary>Makes the items for the current count afresh.</summary>
		public void StartItemRequest()
		{
			int count = itemCount;
			ItemCount = 0;
			ItemCount = count;
		}

		/// <summary>Nothing scrolls on a screen that is not drawn.</summary>
		public void ScrollTo(int index, bool withAnimation) { }
	}
}
