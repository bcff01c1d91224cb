/*
 * Dialog for creating a category: the user types a name, taps the icon to open a SelectIconDialog,
 * and presses OK. The chosen icon number is kept in the static selectedIcon. OnUpdate reloads the
 * icon image from it on every frame, so any change to it shows on the next frame. OK writes the
 * name and icon number into the scene's cq and calls the scene's AddItem.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class MakeCategoryQuery : global::Sce.PlayStation.HighLevel.UI.Dialog
	{
		/// <summary>
		/// Loaded once and shared by all instances; it is shown until the first OnUpdate replaces
		/// it.
		/// </summary>
		private static ImageAsset DEFAULT_IMAGE = new ImageAsset ("/Application/assets/category_icon000.png");
		/// <summary>
		/// Static, so it lasts across dialogs: a new dialog starts with the last icon picked and is
		/// passed to SelectIconDialog.
		/// </summary>
		public static int selectedIcon = 0;

		private global::Sce.PlayStation.HighLevel.UI.EditableText EditableText_Name;
		private global::Sce.PlayStation.HighLevel.UI.ImageBox IconImageSelect;
		private global::Sce.PlayStation.HighLevel.UI.Button Button_OK;
		private LayoutOrientation _currentLayoutOrientation;
		/// <summary>
		/// Scene whose cq receives the name and icon, and whose AddItem is called on OK.
		/// </summary>
		private CategoryScene targetScene;

		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		private void InitializeWidget(LayoutOrientation orientation)
		{
			// create widgets
			EditableText_Name = new global::Sce.PlayStation.HighLevel.UI.EditableText();
			EditableText_Name.Name = "EditableText_Name";
			IconImageSelect = new global::Sce.PlayStation.HighLevel.UI.ImageBox();
			IconImageSelect.Name = "IconImageSelect";
			Button_OK = new global::Sce.PlayStation.HighLevel.UI.Button();
			Button_OK.Name = "Button_OK";
			
			// build tree
			this.AddChildLast(EditableText_Name);
			this.AddChildLast(IconImageSelect);
			this.AddChildLast(Button_OK);
			
			// set widget parameters
			this.HideEffect = new TiltDropEffect();
			EditableText_Name.TextColor = new global::Sce.PlayStation.HighLevel.UI.UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			EditableText_Name.Font = new global::Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			EditableText_Name.LineBreak = global::Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			EditableText_Name.HorizontalAlignment = global::Sce.PlayStation.HighLevel.UI.HorizontalAlignment.Center;
			// Left empty here; the constructor sets DEFAULT_IMAGE after InitializeWidget.
			IconImageSelect.Image = null;
			IconImageSelect.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.Stretch;
			Button_OK.TextColor = new global::Sce.PlayStation.HighLevel.UI.UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			Button_OK.TextFont = new global::Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			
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
				this.SetSize (544.0f, 960.0f);
				this.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				EditableText_Name.SetPosition(349.0f, 386.0f);
				EditableText_Name.SetSize(360.0f, 56.0f);
				EditableText_Name.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				EditableText_Name.Visible = true;
				IconImageSelect.SetPosition(28.0f, 25.0f);
				IconImageSelect.SetSize(200.0f, 200.0f);
				IconImageSelect.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				IconImageSelect.Visible = true;
				Button_OK.SetPosition(11.0f, 244.0f);
				Button_OK.SetSize(214.0f, 56.0f);
				Button_OK.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				Button_OK.Visible = true;
				break;
			default:
				this.SetPosition(0.0f, 0.0f);
				this.SetSize (310.0f, 310.0f);
				this.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				EditableText_Name.SetPosition(33.0f, 172.0f);
				EditableText_Name.SetSize(244.0f, 56.0f);
				EditableText_Name.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				EditableText_Name.Visible = true;
				IconImageSelect.SetPosition(80.0f, 18.0f);
				IconImageSelect.SetSize(150.0f, 150.0f);
				IconImageSelect.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				IconImageSelect.Visible = true;
				Button_OK.SetPosition(48.0f, 236.0f);
				Button_OK.SetSize(214.0f, 56.0f);
				Button_OK.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				Button_OK.Visible = true;
				break;
			}
			
			// keep the current orientation so we can set up the
			// widgets again if the language changes while the widgets
			// are hidden
			_currentLayoutOrientation = orientation;
		}

		public void UpdateLanguage()
		{
			// DefaultText is shown only while the field is empty, so the hint is not the value
			// read on OK.
			EditableText_Name.DefaultText = UIStringTable.Get(UIStringID.CategoryNameInput);
			Button_OK.Text = UIStringTable.Get(UIStringID.CategoryAdd);
		}

		private void onShowing(object sender, System.EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			case LayoutOrientation.Horizontal:                break;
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
		public MakeCategoryQuery(CategoryScene scene) : base (null, null) {
			// Builds the widgets first, so the image box and button exist before the handlers are
			// attached.
			InitializeWidget();
			this.targetScene = scene;
			this.IconImageSelect.Image = DEFAULT_IMAGE;
			this.IconImageSelect.TouchEventReceived += HandleIconImageSelectTouchEventReceived;
			// Removes the TiltDropEffect set in InitializeWidget.
			this.HideEffect = null;
			this.HideOnTouchOutside = true;
			Button_OK.ButtonAction+=HandleButton_OKButtonAction;
			
		}

		void HandleIconImageSelectTouchEventReceived (object sender, TouchEventArgs e)
		{
			// Only a release opens the picker, so a single tap does not open it twice.
			if (e.TouchEvents.PrimaryTouchEvent.Type != TouchEventType.Up) return;
			System.Console.WriteLine("=== Icon Touched. ===");
			var dialog = new SelectIconDialog (selectedIcon);
			dialog.Show ();
		}

		void HandleButton_OKButtonAction (object sender, TouchEventArgs e)
		{
			// An empty name falls back to the icon's name, e.g. an empty box with selectedIcon 3
			// gives IconManager.GetName(3).
			this.targetScene.cq.Name = EditableText_Name.Text != "" ? EditableText_Name.Text : IconManager.GetName(selectedIcon);
			// The icon number is stored only while an image is shown; otherwise cq keeps its
			// earlier IconNum.
			if(IconImageSelect.Image!=null) this.targetScene.cq.IconNum = selectedIcon;
			// Name and icon are written to cq before AddItem runs.
			this.targetScene.AddItem ();
			base.Hide(null);
		}

		protected override void OnUpdate (float elapsedTime)
		{
			// Runs on every frame, so the preview follows selectedIcon without any callback from
			// the icon dialog.
			IconImageSelect.Image = IconManager.NumResolution (selectedIcon);
			
			base.OnUpdate (elapsedTime);
		}
	}
}
