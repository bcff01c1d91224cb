/*
 * A list-panel row that shows a list's title, a completion checkbox, an arrow and a highlight
 * image. The constructor that takes a scene builds the widgets and attaches tap and flick
 * detectors, and each handler calls back into that ListScene. A tap passes the row's Index to
 * ListSelected. A flick toggles the row in the category's selection set. A checkbox change reports
 * the new state to SwitchToggle. On every frame, the title colour follows whether the highlight is
 * visible.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class ListItem : ListPanelItem
	{
		private ImageBox BG;
		private ImageBox FocusedImage;
		private Label ListTitle;
		private CheckBox CheckBox_1;
		private ImageBox ArrowImage;
		private LayoutOrientation _currentLayoutOrientation;

		/// <summary>
		/// Always horizontal; in that layout BG and FocusedImage start hidden.
		/// </summary>
		void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		void InitializeWidget(LayoutOrientation orientation)
		{
			this.BG = new ImageBox();
			this.BG.Name = "BG";
			this.FocusedImage = new ImageBox();
			this.FocusedImage.Name = "FocusedImage";
			this.ListTitle = new Label();
			this.ListTitle.Name = "ListTitle";
			this.CheckBox_1 = new CheckBox();
			this.CheckBox_1.Name = "CheckBox_1";
			this.ArrowImage = new ImageBox();
			this.ArrowImage.Name = "ArrowImage";
			this.BackgroundColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);

			this.AddChildLast(this.BG);
			this.AddChildLast(this.FocusedImage);
			this.AddChildLast(this.ListTitle);
			this.AddChildLast(this.CheckBox_1);
			this.AddChildLast(this.ArrowImage);
			this.BG.Image = new ImageAsset("/Application/assets/list_banner.png");
			this.BG.ImageScaleType = ImageScaleType.NinePatch;
			this.BG.NinePatchMargin = new NinePatchMargin(1, 1, 1, 1);
			this.FocusedImage.Image = new ImageAsset("/Application/assets/list_selected.png");
			this.FocusedImage.ImageScaleType = ImageScaleType.NinePatch;
			this.FocusedImage.NinePatchMargin = new NinePatchMargin(1, 1, 1, 1);
			this.ListTitle.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			this.ListTitle.Font = new UIFont(FontAlias.System, 25, FontStyle.Bold);
			this.ListTitle.LineBreak = LineBreak.Character;
			this.ArrowImage.Image = new ImageAsset("/Application/assets/list_arrow.png");
			this.ArrowImage.ImageScaleType = ImageScaleType.AspectInside;
			SetWidgetLayout(orientation);
			UpdateLanguage();
		}

		/// <summary>
		/// Vertical swaps the item's width and height; the default is a 445x68 row.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			switch (orientation)
			{
			case LayoutOrientation.Vertical:
			this.SetSize(68.0f, 445.0f);
			this.Anchors = Anchors.None;
			this.BG.SetPosition(165.0f, -52.0f);
			this.BG.SetSize(200.0f, 200.0f);
			this.BG.Anchors = Anchors.None;
			this.BG.Visible = true;
			this.FocusedImage.SetPosition(165.0f, -52.0f);
			this.FocusedImage.SetSize(200.0f, 200.0f);
			this.FocusedImage.Anchors = Anchors.None;
			this.FocusedImage.Visible = true;
			this.ListTitle.SetPosition(108.0f, 21.0f);
			this.ListTitle.SetSize(214.0f, 36.0f);
			this.ListTitle.Anchors = Anchors.None;
			this.ListTitle.Visible = true;
			this.CheckBox_1.SetPosition(0.0f, 12.0f);
			this.CheckBox_1.SetSize(56.0f, 56.0f);
			this.CheckBox_1.Anchors = Anchors.Height | Anchors.Width;
			this.CheckBox_1.Visible = true;
			this.ArrowImage.SetPosition(260.0f, -47.0f);
			this.ArrowImage.SetSize(200.0f, 200.0f);
			this.ArrowImage.Anchors = Anchors.None;
			this.ArrowImage.Visible = true;
				break;
			default:
			this.SetSize(445.0f, 68.0f);
			this.Anchors = Anchors.None;
			this.BG.SetPosition(0.0f, 0.0f);
			this.BG.SetSize(445.0f, 68.0f);
			this.BG.Anchors = Anchors.None;
			// BG stays hidden here, and FocusedImage is shown only through SetFocused.
			this.BG.Visible = false;
			this.FocusedImage.SetPosition(0.0f, 0.0f);
			this.FocusedImage.SetSize(445.0f, 68.0f);
			this.FocusedImage.Anchors = Anchors.None;
			this.FocusedImage.Visible = false;
			this.ListTitle.SetPosition(64.0f, 0.0f);
			this.ListTitle.SetSize(345.0f, 68.0f);
			this.ListTitle.Anchors = Anchors.None;
			this.ListTitle.Visible = true;
			this.CheckBox_1.SetPosition(5.0f, 6.0f);
			this.CheckBox_1.SetSize(56.0f, 56.0f);
			this.CheckBox_1.Anchors = Anchors.Height | Anchors.Width;
			this.CheckBox_1.Visible = true;
			this.ArrowImage.SetPosition(409.0f, 24.0f);
			this.ArrowImage.SetSize(20.0f, 20.0f);
			this.ArrowImage.Anchors = Anchors.None;
			this.ArrowImage.Visible = true;
				break;
			}
			this._currentLayoutOrientation = orientation;
		}


		public void UpdateLanguage()
		{
			this.ListTitle.Text = "label";
		}

		public void InitializeDefaultEffect()
		{
			switch (this._currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
				break;
			}
		}

		public void StartDefaultEffect()
		{
			switch (this._currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
				break;
			}
		}

		/// <summary>
		/// Factory for list panels; it returns an item made by the parameterless constructor.
		/// </summary>
		public static ListPanelItem Creator()
		{
			return new ListItem();
		}

		public ListItem ()
		{
		}

		ListScene scene;

		/// <summary>
		/// Keeps the scene for the gesture and checkbox handlers. FlickDirection.All lets a flick
		/// in any direction toggle the selection.
		/// </summary>
		public ListItem(ListScene scene)
		{
			InitializeWidget();
			this.scene = scene;
			TapGestureDetector ges = new TapGestureDetector();
			ges.TapDetected += HandleTapTapDetected;
			AddGestureDetector(ges);
			FlickGestureDetector fges = new FlickGestureDetector();
			fges.Direction = FlickDirection.All;
			fges.FlickDetected += HandleFlickFlickDetected;
			AddGestureDetector(fges);
		}

		/// <summary>
		/// Toggles this row in Selects. When nothing is chosen, Selects holds Category.NONSELECT
		/// first, and adding a real index drops that marker. The last remaining entry cannot be
		/// removed, and in that case Focused is left unchanged. Selects must not be empty, because
		/// selects[0] is read. Example: [NONSELECT], flick row 2 gives [2]; flick row 4 gives
		/// [2,4]; flick row 4 again gives [2]; flick row 2 then changes nothing.
		/// </summary>
		void HandleFlickFlickDetected (object sender, FlickEventArgs e)
		{
			var c = scene.category;
			var selects = c.Selects;
			if (!selects.Contains(this.Index)) {
				if (selects[0] == Category.NONSELECT) {
					selects.Remove(Category.NONSELECT);
				}
				selects.Add(this.Index);
			} else {
				if (selects.Count != 1) {
					selects.Remove(this.Index);
				} else
					return;
			}
			// Focused flips in step with the membership change above, then the scene's ItemUpdate
			// is called.
			c.ReminderLists [this.Index].Focused = !c.ReminderLists [this.Index].Focused;
			scene.ItemUpdate();
		}

		/// <summary>
		/// Passes this row's position in the panel to the scene.
		/// </summary>
		void HandleTapTapDetected (object sender, TapEventArgs e)
		{
			Console.WriteLine ("Tap!");
			scene.ListSelected (Index);
		}

		/// <summary>
		/// Also drives the title colour, through OnUpdate.
		/// </summary>
		public void SetFocused(bool visible)
		{
			this.FocusedImage.Visible = visible;
		}

		/// <summary>
		/// Checked is set before the handler is added, so on the first call this initial value
		/// cannot reach SwitchToggle.
		/// </summary>
		public void SetSetting(string title, bool completed)
		{
			this.ListTitle.Text = title;
			this.CheckBox_1.Checked = completed;
			CheckBox_1.CheckedChanged += HandleCheckBox_1CheckedChanged;
		}

		/// <summary>
		/// Reports this row's Index and the checkbox's new state.
		/// </summary>
		void HandleCheckBox_1CheckedChanged (object sender, TouchEventArgs e)
		{
			Console.WriteLine ("Push Checked!");
			CheckBox cb = (CheckBox)sender;
			scene.SwitchToggle (Index, cb.Checked);
		}

		/// <summary>
		/// Runs after the base update on every frame: white title while the highlight is visible,
		/// black otherwise.
		/// </summary>
		protected override void OnUpdate (float elapsedTime)
		{
			base.OnUpdate (elapsedTime);
			if (this.FocusedImage.Visible) {
				this.ListTitle.TextColor = new UIColor 
				(1.0f, 1.0f, 1.0f, 1.0f);
			} else {
				this.ListTitle.TextColor = new UIColor 
				(0.0f, 0.0f, 0.0f, 1.0f);
			}
		}
	}
}
