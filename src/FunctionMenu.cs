/*
 * Pop-up dialog that lists FunctionItem rows, one for each FunctionItemSetting it is given. When a
 * row is released, it runs that entry's handler on the stored scene and hides the menu. The
 * constructor builds the widgets, installs its own row creator and updater, and shrinks the dialog
 * for short lists. On each Shown event it moves itself so that its bottom-right corner sits at a
 * CategoryScene button position scaled by PublicFunctions.getAjustPoint.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class FunctionMenu : global::Sce.PlayStation.HighLevel.UI.Dialog
	{
		private global::Sce.PlayStation.HighLevel.UI.ListPanel ListPanel_1;
		private LayoutOrientation _currentLayoutOrientation;
		protected global::Sce.PlayStation.HighLevel.UI.Scene targetScene;

		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		private void InitializeWidget(LayoutOrientation orientation)
		{
			// create widgets
			ListPanel_1 = new global::Sce.PlayStation.HighLevel.UI.ListPanel();
			ListPanel_1.Name = "ListPanel_1";
			
			// build tree
			this.AddChildLast(ListPanel_1);
			
			// set widget parameters
			this.HideEffect = new TiltDropEffect();
			ListPanel_1.ScrollBarVisibility = global::Sce.PlayStation.HighLevel.UI.ScrollBarVisibility.ScrollableVisible;
			// InitialMenu later replaces this creator with ItemCreator, which also hooks up touch
			// handling.
			ListPanel_1.SetListItemCreator(new global::Sce.PlayStation.HighLevel.UI.ListItemCreator(FunctionItem.Creator));
			
			// set widget layout and size based on screen orientation
			SetWidgetLayout(orientation);
			
			// setup widget values based on current language
			UpdateLanguage();
		}

		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			// move widgets based on screen orientation
			switch(orientation)
			{
			case LayoutOrientation.Vertical:
				this.SetPosition(0.0f, 0.0f);
				this.SetSize (420.0f, 388.0f);
				this.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				// The vertical layout makes the list wider than the dialog and offsets it to
				// negative coordinates.
				ListPanel_1.SetPosition(-254.0f, -41.0f);
				ListPanel_1.SetSize(854.0f, 400.0f);
				ListPanel_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				ListPanel_1.Visible = true;
				break;
			default:
				this.SetPosition(0.0f, 0.0f);
				this.SetSize (388.0f, 420.0f);
				this.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				ListPanel_1.SetPosition(14.0f, 15.0f);
				ListPanel_1.SetSize(360.0f, 390.0f);
				ListPanel_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				ListPanel_1.Visible = true;
				break;
			}
			
			// keep the current orientation so we can set up the
			// widgets again if the language changes while the widgets
			// are hidden
			_currentLayoutOrientation = orientation;
		}

		public void UpdateLanguage()
		{
		}

		private void onShowing(object sender, System.EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			case LayoutOrientation.Horizontal:break;
			}
		}

		private void onShown(object sender, System.EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			case LayoutOrientation.Horizontal:
				break;
			}
		}
		//Section for original code
		public FunctionMenu()
		{
		}
		/// <summary>
		/// InitializeWidget has to run first because it creates ListPanel_1, which the lines below
		/// configure.
		/// </summary>
		public FunctionMenu(Scene scene, FunctionItemSetting[] items) : base(null, null)
		{
			InitializeWidget();
			this.targetScene = scene;
			this.HideOnTouchOutside = true;
			this.ListPanel_1.PivotType = PivotType.MiddleCenter;
			// Clears the TiltDropEffect set in InitializeWidget, so the menu hides without an
			// animation.
			this.HideEffect = null;
			this.items = items;
			// Positioning is done on Shown and not here, so it runs again each time the dialog is
			// shown.
			this.Shown += Adjustment;
			// items must be assigned before this call, because InitialMenu reads items.Length.
			InitialMenu();
		}

		private void Adjustment(object sender, EventArgs e)
		{
			// A fresh CategoryScene is made only to read its ButtonPosition.
			var sc = new CategoryScene();
			// With a BottomRight pivot, SetPosition places the dialog's bottom-right corner at the
			// given point.
			this.PivotType = PivotType.BottomRight;
			float[] p=PublicFunctions.getAjustPoint ();
			// p[0] scales the x coordinate and p[1] scales the y coordinate.
			this.SetPosition(sc.ButtonPosition[0]*p[0], sc.ButtonPosition[1]*p[1]);
		}
		private FunctionItemSetting[] items = null;
		
		private void InitialMenu()
		{
			int item_num= items.Length;
			ListPanel_1.SetListItemCreator(new ListItemCreator(ItemCreator));
			ListPanel_1.SetListItemUpdater(new ListItemUpdater(ItemUpdator));
			
			ListSectionCollection sections = new ListSectionCollection();
			// A single hidden section holds every row, so a row's Index is also its index into
			// items.
			sections.Add( new ListSection("Functions",item_num));
			ListPanel_1.Sections = sections;
			ListPanel_1.ShowSection = false;

			// With fewer than 8 entries the dialog shrinks to fit, e.g. 3 rows of height 55 give
			// 3*55+30 = 195. The list is then centred at (388/2, 195/2+5) = (194, 102.5), because
			// its pivot is MiddleCenter.
			if(item_num<8){
				var item = new FunctionItem ();
				this.Height= item.Height*item_num+30.0f;
				ListPanel_1.SetPosition(this.Width/2.0f,this.Height/2.0f+5.0f);
			}

		}

		private ListPanelItem ItemCreator(){
			var item = new FunctionItem ();
			item.TouchEventReceived +=DefaultAction;
			return item;
		}
		private void ItemUpdator(ListPanelItem item){
			var i = (FunctionItem)item;
			// Rows are recycled by the ListPanel, so the text is set again from items each time a
			// row is updated.
			i.SetText (items[item.Index].FunctionName);
		}
		private static SceneFunctionHandler onPressFunction;
		private void DefaultAction(object sender, TouchEventArgs e){
			// Acts only on touch release, so the handler runs once per tap.
			if (e.TouchEvents.PrimaryTouchEvent.Type != TouchEventType.Up) return;
			var item = (
				(FunctionItem)sender);
			// Goes up two parents, from row to ListPanel to the FunctionMenu, which is then
			// hidden.
			var list = (ListPanel)item.Parent;
			var func = (FunctionMenu)list.Parent;
			// The handler is kept in a static field that all menus share, then called with this
			// menu's target scene.
			onPressFunction=items [item.Index].Function;
			onPressFunction (targetScene);
			func.Hide ();
		}
		
	}
}
