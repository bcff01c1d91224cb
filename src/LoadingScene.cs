/*
 * Builds the startup scene: a splash image filling the screen, with a half-transparent black panel
 * on top that holds a busy indicator and a localized loading label. The constructor first builds
 * and lays out the widgets, then picks the app-wide UI language from the system locale and
 * refreshes the label, overwriting the text set during InitializeWidget. SetWidgetLayout positions
 * everything for portrait or landscape and records the orientation it used. LoadScene replaces
 * this scene with a new CategoryScene through a flip-board transition.
 */
using System;

using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class LoadingScene : global::Sce.PlayStation.HighLevel.UI.Scene
	{
		
		private void InitializeWidget ()
		{
			// Passes the enum's zero value; SetWidgetLayout treats every value other than Vertical
			// as landscape.
			InitializeWidget (default(global::Sce.PlayStation.HighLevel.UI.LayoutOrientation));
		}
		
		private void InitializeWidget (global::Sce.PlayStation.HighLevel.UI.LayoutOrientation orientation)
		{
			// autosizing = False
			this.ImageBox_1 = new global::Sce.PlayStation.HighLevel.UI.ImageBox ();
			this.ImageBox_1.Name = "ImageBox_1";
			// autosizing = False
			this.Panel_1 = new global::Sce.PlayStation.HighLevel.UI.Panel ();
			this.Panel_1.Name = "Panel_1";
			// autosizing = True
			this.BusyIndicator_1 = new global::Sce.PlayStation.HighLevel.UI.BusyIndicator (true);
			this.BusyIndicator_1.Name = "BusyIndicator_1";
			// autosizing = True
			this.Label_1 = new global::Sce.PlayStation.HighLevel.UI.Label ();
			this.Label_1.Name = "Label_1";
			// The image is added before the panel so the panel and its children are drawn over it.
			this.RootWidget.AddChildLast (this.ImageBox_1);
			this.RootWidget.AddChildLast (this.Panel_1);
			// ImageBox_1: itemrender://HyperRiminder.HYPERRiminder/loading-stripe-image/splash.png?w=100&h=100
			// ImageBox_1: itemrender://HyperRiminder.HYPERRiminder/loading-stripe-image/splash.png?w=100&h=100
			// ImageBox_1: /assets/splash.png
			this.ImageBox_1.Image = new global::Sce.PlayStation.HighLevel.UI.ImageAsset ("/Application/assets/splash.png");
			// An alpha near 0.5 darkens the splash image behind the panel instead of hiding it.
			this.Panel_1.BackgroundColor = new global::Sce.PlayStation.HighLevel.UI.UIColor (0f, 0f, 0f, 0.49803922f);
			// Child positions are relative to the panel, and clipping cuts off any part of a child
			// that lies outside the panel's bounds.
			this.Panel_1.Clip = true;
			this.Panel_1.AddChildLast (this.BusyIndicator_1);
			this.Panel_1.AddChildLast (this.Label_1);
			this.Label_1.TextColor = new global::Sce.PlayStation.HighLevel.UI.UIColor (1f, 1f, 1f, 1f);
			this.Label_1.Font = new global::Sce.PlayStation.HighLevel.UI.UIFont (global::Sce.PlayStation.Core.Imaging.FontAlias.System, 25.0f, global::Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Label_1.LineBreak = global::Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			this.Label_1.HorizontalAlignment = global::Sce.PlayStation.HighLevel.UI.HorizontalAlignment.Center;
			// Layout and UpdateLanguage both dereference the widget fields, so they must run only
			// after every widget above has been created.
			this.SetWidgetLayout(orientation);
			this.UpdateLanguage();
		}
		
		/// <summary>
		/// Applies fixed design-space positions for one orientation. In landscape, the 260x251
		/// panel at (350,146) has its centre at (480,271.5), the middle of the 960x544 design area.
		/// The 48-pixel indicator at x 106 is centred in the panel's 260 width, and the label spans
		/// the whole panel width with centred text.
		/// </summary>
		public void SetWidgetLayout (global::Sce.PlayStation.HighLevel.UI.LayoutOrientation orientation)
		{
			switch (orientation) {
			case global::Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical:
			{
				this.DesignWidth = 544f;
				this.DesignHeight = 960f;
				this.ImageBox_1.SetPosition(446f, 96f);
				this.ImageBox_1.SetSize(200f, 200f);
				this.ImageBox_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_1.Visible = true;
				this.Panel_1.SetPosition(356f, 139f);
				this.Panel_1.SetSize(100f, 100f);
				this.Panel_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Panel_1.Visible = true;
				this.BusyIndicator_1.SetPosition(444f, 251f);
				this.BusyIndicator_1.SetSize(48f, 48f);
				this.BusyIndicator_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.Height | global::Sce.PlayStation.HighLevel.UI.Anchors.Width;
				this.BusyIndicator_1.Visible = true;
				this.Label_1.SetPosition(356f, 322f);
				this.Label_1.SetSize(214f, 36f);
				this.Label_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Label_1.Visible = true;
				break;
			}
			// Used for every orientation except Vertical.
			default:
			{
				this.DesignWidth = 960f;
				this.DesignHeight = 544f;
				this.ImageBox_1.SetPosition(0f, 0f);
				this.ImageBox_1.SetSize(960f, 544f);
				this.ImageBox_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_1.Visible = true;
				this.Panel_1.SetPosition(350f, 146f);
				this.Panel_1.SetSize(260f, 251f);
				this.Panel_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Panel_1.Visible = true;
				this.BusyIndicator_1.SetPosition(106f, 88f);
				this.BusyIndicator_1.SetSize(48f, 48f);
				this.BusyIndicator_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.Height | global::Sce.PlayStation.HighLevel.UI.Anchors.Width;
				this.BusyIndicator_1.Visible = true;
				this.Label_1.SetPosition(0f, 196f);
				this.Label_1.SetSize(260f, 36f);
				this.Label_1.Anchors = global::Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Label_1.Visible = true;
				break;
			}
			}
			// Records the layout that was actually applied, so later handlers can branch on it.
			this._currentLayoutOrientation = orientation;
			}
		public void UpdateLanguage ()
		{
			// Runs once before the constructor sets UILanguage and again after it.
			this.Label_1.Text = UIStringTable.Get (UIStringID.Loading);
		}
		private global::Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_1;
		private global::Sce.PlayStation.HighLevel.UI.Panel Panel_1;
		private global::Sce.PlayStation.HighLevel.UI.BusyIndicator BusyIndicator_1;
		private global::Sce.PlayStation.HighLevel.UI.Label Label_1;
		private global::Sce.PlayStation.HighLevel.UI.LayoutOrientation _currentLayoutOrientation;

		private void onShowing (object sender, System.EventArgs e)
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
		
		private void onShown (object sender, System.EventArgs e)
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

		public LoadingScene ()
		{
			this.InitializeWidget ();
			// Only the exact string ja-JP selects Japanese; any other locale, such as en-US or a
			// bare ja, falls back to English. UIStringTable.UILanguage is static, so this choice
			// also governs strings shown by other scenes and by SaveFile's error dialog.
			if (Sce.PlayStation.Core.Environment.SystemParameters.Language == "ja-JP") {
				UIStringTable.UILanguage = UILanguage.Japanese;
			} else {
				UIStringTable.UILanguage = UILanguage.English;
			}
			this.UpdateLanguage ();
			new GridListPanel (GridListScrollOrientation.Vertical);
			new CategoryItem ();
		}
		
		/// <summary>
		/// Holds the scene created by LoadScene, keeping a reference to it after the switch.
		/// </summary>
		CategoryScene categoryScene;
		/// <summary>
		/// Creates the category screen and makes it the active scene with a flip-board transition,
		/// after which this loading scene is no longer shown.
		/// </summary>
		void LoadScene ()
		{
			categoryScene = new CategoryScene ();
			UISystem.SetScene (categoryScene, new FlipBoardTransition ());
		}
		
	}
}
