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

	/// <summary>What list and grid panels share: the app's item creator and updater, and the items made.</summary>
	public abstract class ItemPanel : Widget
	{
		private ListItemCreator creator;
		private ListItemUpdater updater;
		internal readonly List<ListPanelItem> Items = new List<ListPanelItem>();

		public ScrollBarVisibility ScrollBarVisibility { get; set; }

		public void SetListItemCreator(ListItemCreator creator) => this.creator = creator;

		public void SetListItemUpdater(ListItemUpdater updater) => this.updater = updater;

		internal bool CanMake => creator != null;

		/// <summary>Makes an item at this index in the holder and fills it with the updater.</summary>
		internal void MakeItem(Widget holder, int index)
		{
			var item = creator();
			item.Index = index;
			holder.AddChildLast(item);
			Items.Add(item);
			Fill(item);
		}

		internal void Fill(ListPanelItem item) => updater?.Invoke(item);

		/// <summary>Removes the items past the count kept.</summary>
		internal void RemoveItems(int kept)
		{
			while (Items.Count > kept) {
				var item = Items[Items.Count - 1];
				item.Parent?.RemoveChild(item);
				Items.RemoveAt(Items.Count - 1);
			}
		}
	}

	public class ListPanel : ItemPanel
	{
		private ListSectionCollection sections = new ListSectionCollection();

		public bool ShowSection { get; set; } = true;
		public bool ShowEmptySection { get; set; } = true;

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
				Fill(item);
		}

		/// <summary>Makes one item per counted entry afresh.</summary>
		internal void MakeItems()
		{
			RemoveItems(0);
			if (!CanMake)
				return;
			foreach (var section in sections) {
				for (int i = 0; i < section.ItemCount; i++)
					MakeItem(this, i);
			}
		}
	}

	public class GridListPanel : ItemPanel
	{
		private int itemCount;
		/// <summary>The items sit in this inner container, so an item's Parent.Parent is the grid.</summary>
		private readonly Widget container = new Widget();

		public GridListPanel(GridListScrollOrientation orientation)
		{
			AddChildLast(container);
		}

		public bool SnapScroll { get; set; }
		public float ItemWidth { get; set; }
		public float ItemHeight { get; set; }
		public float ItemHorizontalGap { get; set; }

		/// <summary>Removes the items past the count, then makes and fills the missing ones.</summary>
		public int ItemCount {
			get { return itemCount; }
			set {
				itemCount = value;
				RemoveItems(itemCount);
				while (CanMake && Items.Count < itemCount)
					MakeItem(container, Items.Count);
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
