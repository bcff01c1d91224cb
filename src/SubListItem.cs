/*
 * Renders one sublist entry as a row: a check icon on the left, the entry text, and a delete icon
 * on the right. When built with a ListScene, a tap anywhere on the row toggles Checked, writes the
 * new state into the selected reminder list's sublist at the row's Index, and saves all data. A
 * tap on the delete icon asks the scene to remove that sublist. OnUpdate repaints the row each
 * frame from Checked, and SetSetting fills the row from stored data.
 */
using System;

using Sce.PlayStation.HighLevel.UI;
using Sce.PlayStation.Core.Input;

namespace SuperReminder
{
	public class SubListItem : global::Sce.PlayStation.HighLevel.UI.ListPanelItem
	{
		private void InitializeWidget ()
		{
			InitializeWidget (default(global::Sce.PlayStation.HighLevel.UI.LayoutOrientation));
		}
		private void InitializeWidget (global::Sce.PlayStation.HighLevel.UI.LayoutOrientation  orientation)
		{
			////////// SubListContent
			// autosizing = True
			this.SubListContent = new global::Sce.PlayStation.HighLevel.UI.Label ();
			this.SubListContent.Name = "SubListContent";
			this.CheckImage = new global::Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.CheckImage.Name = "CheckImage";
			this.DeleteImageButton = new global::Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.DeleteImageButton.Name = "DeleteImageButton";
			// A white background is the unchecked look; OnUpdate reapplies the background every
			// frame.
			this.BackgroundColor = new global::Sce.PlayStation.HighLevel.UI.UIColor (1f, 1f, 1f, 1f);
			this.AddChildLast (this.SubListContent);
			this.AddChildLast (this.CheckImage);
			this.AddChildLast (this.DeleteImageButton);
			this.SubListContent.TextColor = new global::Sce.PlayStation.HighLevel.UI.UIColor (0.5882353f, 0.5882353f, 0.5882353f, 1f);
			this.SubListContent.Font = new global::Sce.PlayStation.HighLevel.UI.UIFont (global::Sce.PlayStation.Core.Imaging.FontAlias.System, 25.0f, global::Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.SubListContent.LineBreak = global::Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			////////// CheckImage
			// autosizing = True
			// CheckImage: itemrender://HyperRiminder.HYPERRiminder/list-item-cell/sub_checled_icon.png?w=100&h=100
			// CheckImage: itemrender://HyperRiminder.HYPERRiminder/list-item-cell/sub_checled_icon.png?w=100&h=100
			// CheckImage: /assets/sub_checled_icon.png
			this.CheckImage.Image = new global::Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/sub_checled_icon.png");
			this.CheckImage.ImageScaleType = global::Sce.PlayStation.HighLevel.UI.ImageScaleType.Fixed;
			////////// DeleteImageButton
			// autosizing = True
			// DeleteImageButton: itemrender://HyperRiminder.HYPERRiminder/list-item-cell/sub_delete_icon.png?w=100&h=100
			// DeleteImageButton: itemrender://HyperRiminder.HYPERRiminder/list-item-cell/sub_delete_icon.png?w=100&h=100
			// DeleteImageButton: /assets/sub_delete_icon.png
			this.DeleteImageButton.Image = new global::Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/sub_delete_icon.png");
			this.DeleteImageButton.ImageScaleType = global::Sce.PlayStation.HighLevel.UI.ImageScaleType.Fixed;
			this.SetWidgetLayout(orientation);
			this.UpdateLanguage();
		}
		/// <summary>
		/// In landscape the row is 448x31: the 31x31 check icon sits at x 0, the label runs from x
		/// 34 to 409, and the delete icon runs from x 413 to 444, leaving 4 pixels at the right
		/// edge.
		/// </summary>
		public void SetWidgetLayout (global::Sce.PlayStation.HighLevel.UI.LayoutOrientation orientation)
		{
			switch (orientation) {
			case global::Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical:
			{
				this.SetSize(31f, 448f);
				this.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.SubListContent.SetPosition(24f, 0f);
				this.SubListContent.SetSize(214f, 36f);
				this.SubListContent.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.SubListContent.Visible = true;
				this.CheckImage.SetPosition(-29f, -60f);
				this.CheckImage.SetSize(200f, 200f);
				this.CheckImage.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.CheckImage.Visible = true;
				this.DeleteImageButton.SetPosition(-29f, -60f);
				this.DeleteImageButton.SetSize(200f, 200f);
				this.DeleteImageButton.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.DeleteImageButton.Visible = true;
				break;
			}
			// Used for every orientation except Vertical.
			default:
			{
				this.SetSize(448f, 31f);
				this.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.SubListContent.SetPosition(34f, 0f);
				this.SubListContent.SetSize(375f, 31f);
				this.SubListContent.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.SubListContent.Visible = true;
				this.CheckImage.SetPosition(0f, 0f);
				this.CheckImage.SetSize(31f, 31f);
				this.CheckImage.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.CheckImage.Visible = true;
				this.DeleteImageButton.SetPosition(413f, 0f);
				this.DeleteImageButton.SetSize(31f, 31f);
				this.DeleteImageButton.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.DeleteImageButton.Visible = true;
				break;
			}
			}
			this._currentLayoutOrientation = orientation;
		}
		public void UpdateLanguage ()
		{
			// Placeholder text; SetSetting replaces it with the sublist's title.
			this.SubListContent.Text = "SubListContent";
		}
		private global::Sce.PlayStation.HighLevel.UI.Label SubListContent;
		private global::Sce.PlayStation.HighLevel.UI.ImageBox CheckImage;
		private global::Sce.PlayStation.HighLevel.UI.ImageBox DeleteImageButton;
		private global::Sce.PlayStation.HighLevel.UI.LayoutOrientation _currentLayoutOrientation;
		/// <summary>
		/// The owning list screen. The tap handlers reach the data model and the category manager
		/// through it, so it must be set before any tap arrives.
		/// </summary>
		private ListScene scene;

		//*******************Default Effect Functions****************
		public void InitializeDefaultEffect ()
		{
			switch (this._currentLayoutOrientation) {
			case global::Sce.PlayStation.HighLevel.UI.LayoutOrientation.Horizontal:
			{

				break;
			}
			case global::Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical:
			{

				break;
			}
			}
		}
		public void StartDefaultEffect ()
		{
			switch (this._currentLayoutOrientation) {
			case global::Sce.PlayStation.HighLevel.UI.LayoutOrientation.Horizontal:
			{

				break;
			}
			case global::Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical:
			{

				break;
			}
			}
		}
		//***************End Default Effect Functions****************
		public static global::Sce.PlayStation.HighLevel.UI.ListPanelItem Creator ()
		{
			return new SubListItem ();
		}
		/// <summary>
		/// Backing field for Checked. Setting Checked only stores the value; the colours change on
		/// the next OnUpdate.
		/// </summary>
		private bool isChecked;
		public bool Checked {
			get {
				return this.isChecked;
			}
			set {
				this.isChecked = value;
			}
		}
		/// <summary>
		/// Builds nothing: the child widgets, gesture detectors and scene all stay unset.
		/// </summary>
		public SubListItem ()
		{
		}
		/// <summary>
		/// The row's own detector handles toggling, and a second detector attached only to
		/// DeleteImageButton handles deletion.
		/// </summary>
		public SubListItem (ListScene scene)
		{
			this.InitializeWidget ();
			this.scene = scene;
			TapGestureDetector tapDetector = new TapGestureDetector ();
			tapDetector.TapDetected += HandleTapTapDetected;
			this.AddGestureDetector (tapDetector);
		
			TapGestureDetector deleteDetector = new TapGestureDetector ();
			deleteDetector.TapDetected += DeleteSubList;
			this.DeleteImageButton.AddGestureDetector (deleteDetector);
		}
		void DeleteSubList (object sender, TapEventArgs e)
		{
			// Index is the row's position in the list panel and is passed as the position of the
			// sublist to remove.
			this.scene.RemoveSubList (this.Index);
		}
		void HandleTapTapDetected (object sender, TapEventArgs e)
		{
			// Order matters: the flag flips first, then the same value is stored as Completed in
			// the model, then the file is saved so the new state persists. The row's Index must
			// match the sublist's position within the currently selected reminder list, or the
			// wrong entry changes.
			Console.WriteLine ("RECEIVE INDEX : {0}", Index);
			Checked = !Checked;
			this.scene.category.ReminderLists [this.scene.category.SelectedIndex].SubLists [Index].Completed = Checked;
			// Saves the scene's whole category manager on every tap; if the save fails, a dialog
			// appears but the toggled state stays in memory.
			PublicFunctions.SaveFile (this.scene.scene.categoryManager);
	
		}
		/// <summary>
		/// Checked rows get a green background with white text, and unchecked rows get white with
		/// grey text; this is applied before the base update.
		/// </summary>
		protected override void OnUpdate (float elapsedTime)
		{
			if (Checked) {
				this.BackgroundColor = new UIColor (0.0f, 0.8f, 0.2f, 1.0f);
				SubListContent.TextColor = new UIColor (1, 1, 1, 1);
			} else {
				this.BackgroundColor = new UIColor (1, 1, 1, 1);
				SubListContent.TextColor = new UIColor (0.5f, 0.5f, 0.5f, 1.0f);
			}	
			base.OnUpdate (elapsedTime);
		}
		//リストアイテムの設定
		public void SetSetting (string title, bool completed)
		{
			// Only updates the widget; unlike a tap, it neither writes to the model nor saves.
			SubListContent.Text = title;
			Checked = completed;
		}
	}
	
	
}
