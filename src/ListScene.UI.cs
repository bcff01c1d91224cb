/*
 * Builds this scene's widget tree in code and places it for either landscape or portrait.
 * InitializeWidget creates and names every widget, sets fonts, images and list item creators, and
 * attaches each one under RootWidget or InfoPanel. It then calls SetWidgetLayout and
 * UpdateLanguage in that order, so layout and text only touch widgets that already exist and are
 * attached. SetWidgetLayout records the orientation it applied in _currentLayoutOrientation, which
 * the showing and shown handlers switch on. Several texts and both list item creators set here are
 * replaced at runtime by the other part of the class.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;


namespace SuperReminder
{
	public partial class ListScene : Scene
	{
		private Panel sceneBackgroundPanel;
		private ImageBox BG;
		private ImageBox GuideIcon;
		/// <summary>
		/// Left column showing one row per reminder list of the current category; its section count
		/// and item callbacks are set in the constructor.
		/// </summary>
		private ListPanel ReminderList;
		private ProgressBar ProgressBar_1;
		private Label ProgressLabel;
		/// <summary>
		/// Container for the detail widgets of the selected list; its children are positioned in
		/// the panel's own coordinates, not the scene's.
		/// </summary>
		private Panel InfoPanel;
		private ImageBox InfoPanelBG;
		private Label TitleLabel;
		private Label MemoLabel;
		private Label SubListLabel;
		/// <summary>
		/// Rows are the sublists of the selected reminder list; its single section's ItemCount must
		/// match that sublist count.
		/// </summary>
		private ListPanel SubListPanel;
		private ImageBox ImageBox_1;
		private ImageBox ImageBox_2;
		private Label RegistDate;
		private Label CompletedDate;
		private ImageBox ImageBox_3;
		private ImageBox ImageBox_4;
		/// <summary>
		/// The memo text box; edits to it are handled, and saved, by the TextChanged handler in the
		/// other part of the class.
		/// </summary>
		private EditableText MemoContent;
		/// <summary>
		/// This is an ImageBox rather than a Button, so taps on it arrive through a gesture
		/// detector added in the constructor, not through ButtonAction.
		/// </summary>
		private ImageBox AddSubListButton;
		/// <summary>
		/// Tapping this label opens a dialog with the full memo, through a tap detector added in
		/// the constructor.
		/// </summary>
		private Label ShowAllTextLabel;
		private Button FunctionButton;
		private Button ReturnButton;

		/// <summary>
		/// Horizontal has no case of its own in SetWidgetLayout, so it falls into the default
		/// branch and gets the landscape layout.
		/// </summary>
		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		/// <summary>
		/// Initializes widget.
		/// </summary>
		private void InitializeWidget(LayoutOrientation orientation)
		{

			// Every widget is created and named before any property is set, so the styling below
			// can refer to any of them in any order.
			sceneBackgroundPanel = new Panel();
			sceneBackgroundPanel.Name = "sceneBackgroundPanel";
			BG = new ImageBox();
			BG.Name = "BG";
			GuideIcon = new ImageBox();
			GuideIcon.Name = "GuideIcon";
			ReminderList = new ListPanel();
			ReminderList.Name = "ReminderList";
			ProgressBar_1 = new ProgressBar();
			ProgressBar_1.Name = "ProgressBar_1";
			ProgressLabel = new Label();
			ProgressLabel.Name = "ProgressLabel";
			InfoPanel = new Panel();
			InfoPanel.Name = "InfoPanel";
			InfoPanelBG = new ImageBox();
			InfoPanelBG.Name = "InfoPanelBG";
			TitleLabel = new Label();
			TitleLabel.Name = "TitleLabel";
			MemoLabel = new Label();
			MemoLabel.Name = "MemoLabel";
			SubListLabel = new Label();
			SubListLabel.Name = "SubListLabel";
			SubListPanel = new ListPanel();
			SubListPanel.Name = "SubListPanel";
			ImageBox_1 = new ImageBox();
			ImageBox_1.Name = "ImageBox_1";
			ImageBox_2 = new ImageBox();
			ImageBox_2.Name = "ImageBox_2";
			RegistDate = new Label();
			RegistDate.Name = "RegistDate";
			CompletedDate = new Label();
			CompletedDate.Name = "CompletedDate";
			ImageBox_3 = new ImageBox();
			ImageBox_3.Name = "ImageBox_3";
			ImageBox_4 = new ImageBox();
			ImageBox_4.Name = "ImageBox_4";
			MemoContent = new EditableText();
			MemoContent.Name = "MemoContent";
			AddSubListButton = new ImageBox();
			AddSubListButton.Name = "AddSubListButton";
			ShowAllTextLabel = new Label();
			ShowAllTextLabel.Name = "ShowAllTextLabel";
			FunctionButton = new Button();
			FunctionButton.Name = "FunctionButton";
			ReturnButton = new Button();
			ReturnButton.Name = "ReturnButton";

			// 
			// sceneBackgroundPanel
			//
			sceneBackgroundPanel.BackgroundColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			// 
			// BG
			// 
			BG.Image = new ImageAsset("/Application/assets/list_scene_bg.png");
			// 
			// GuideIcon
			// 
			GuideIcon.Image = new ImageAsset("/Application/assets/guide_icon_dobletap.png");
			// AspectInside fits the image inside the 200x200 box while keeping its aspect ratio.
			GuideIcon.ImageScaleType = ImageScaleType.AspectInside;
			// 
			// ReminderList
			// 
			ReminderList.ScrollBarVisibility = ScrollBarVisibility.ScrollableVisible;
			// With ShowEmptySection false, a section with zero items draws no header, so an empty
			// category shows no header row.
			ReminderList.ShowEmptySection = false;
			// The constructor replaces this creator with ItemCreator so that each row gets a
			// reference to the scene.
			ReminderList.SetListItemCreator(ListItem.Creator);
			// 
			// ProgressLabel
			// 
			ProgressLabel.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			// Font sizes on this screen are 25 for main text, 20 for dates and 15 for the small
			// captions.
			ProgressLabel.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			ProgressLabel.LineBreak = LineBreak.Character;
			ProgressLabel.HorizontalAlignment = HorizontalAlignment.Center;
			// 
			// InfoPanel
			// 
			InfoPanel.BackgroundColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			// Clip keeps InfoPanel's children from drawing outside its bounds, which matters while
			// the panel slides in from off screen.
			InfoPanel.Clip = true;
			// 
			// InfoPanelBG
			// 
			InfoPanelBG.Image = new ImageAsset("/Application/assets/info_panel_bg.png");
			// 
			// TitleLabel
			// 
			TitleLabel.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			TitleLabel.Font = new UIFont(FontAlias.System, 25, FontStyle.Bold);
			TitleLabel.LineBreak = LineBreak.Character;
			TitleLabel.HorizontalAlignment = HorizontalAlignment.Center;
			// 
			// MemoLabel
			// 
			MemoLabel.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			MemoLabel.Font = new UIFont(FontAlias.System, 15, FontStyle.Regular);
			MemoLabel.LineBreak = LineBreak.Character;
			// 
			// SubListLabel
			// 
			SubListLabel.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			SubListLabel.Font = new UIFont(FontAlias.System, 15, FontStyle.Regular);
			SubListLabel.LineBreak = LineBreak.Character;
			// 
			// SubListPanel
			// 
			SubListPanel.ScrollBarVisibility = ScrollBarVisibility.ScrollableVisible;
			// The sublist panel hides section headers entirely; it only ever has one section,
			// created with an empty title.
			SubListPanel.ShowSection = false;
			SubListPanel.ShowEmptySection = false;
			// Replaced in the constructor by SubItemCreator, the same way the main list's creator
			// is.
			SubListPanel.SetListItemCreator(SubListItem.Creator);
			// 
			// ImageBox_1
			// 
			ImageBox_1.Image = new ImageAsset("/Application/assets/icon_banner.png");
			// Nine-patch scaling keeps the 10-unit borders unstretched; on a 194x43 box only the
			// middle 174x23 region is stretched.
			ImageBox_1.ImageScaleType = ImageScaleType.NinePatch;
			ImageBox_1.NinePatchMargin = new NinePatchMargin(10, 10, 10, 10);
			// 
			// ImageBox_2
			// 
			ImageBox_2.Image = new ImageAsset("/Application/assets/icon_banner.png");
			ImageBox_2.ImageScaleType = ImageScaleType.NinePatch;
			ImageBox_2.NinePatchMargin = new NinePatchMargin(10, 10, 10, 10);
			// 
			// RegistDate
			// 
			RegistDate.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			RegistDate.Font = new UIFont(FontAlias.System, 20, FontStyle.Regular);
			RegistDate.LineBreak = LineBreak.Character;
			RegistDate.HorizontalAlignment = HorizontalAlignment.Center;
			// 
			// CompletedDate
			// 
			CompletedDate.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			CompletedDate.Font = new UIFont(FontAlias.System, 20, FontStyle.Regular);
			CompletedDate.LineBreak = LineBreak.Character;
			CompletedDate.HorizontalAlignment = HorizontalAlignment.Center;
			// 
			// ImageBox_3
			// 
			ImageBox_3.Image = new ImageAsset("/Application/assets/date_icon_1.png");
			ImageBox_3.ImageScaleType = ImageScaleType.AspectInside;
			// 
			// ImageBox_4
			// 
			ImageBox_4.Image = new ImageAsset("/Application/assets/date_icon_2.png");
			ImageBox_4.ImageScaleType = ImageScaleType.AspectInside;
			// 
			// MemoContent
			// 
			MemoContent.TextColor = new UIColor(0.0f, 0.0f, 0.0f, 1.0f);
			MemoContent.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			MemoContent.LineBreak = LineBreak.Character;
			MemoContent.VerticalAlignment = VerticalAlignment.Top;
			// 
			// AddSubListButton
			// 
			AddSubListButton.Image = new ImageAsset("/Application/assets/date_icon_1.png");
			AddSubListButton.ImageScaleType = ImageScaleType.AspectInside;
			// 
			// ShowAllTextLabel
			// 
			ShowAllTextLabel.TextColor = new UIColor(0.6313726f, 0.6313726f, 0.6313726f, 1.0f);
			ShowAllTextLabel.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			ShowAllTextLabel.LineBreak = LineBreak.Character;
			ShowAllTextLabel.HorizontalAlignment = HorizontalAlignment.Center;
			// 
			// FunctionButton
			// 
			FunctionButton.IconImage = new ImageAsset("/Application/assets/function_icon_ajust.png");
			FunctionButton.Style = ButtonStyle.Custom;
			// With the Custom style, these three backgrounds are drawn for the normal, pressed and
			// disabled states, with the icon drawn over them.
			FunctionButton.CustomImage = new CustomButtonImageSettings ()
			{
				BackgroundNormalImage = new ImageAsset("/Application/assets/function_button_normal.png"),
				BackgroundPressedImage = new ImageAsset("/Application/assets/function_button_pressed.png"),
				BackgroundDisabledImage = new ImageAsset("/Application/assets/function_button_diabled.png"),
				BackgroundNinePatchMargin = new NinePatchMargin { Left = 50, Top = 50, Right = 50, Bottom = 50 },
			};
			// A white filter colour leaves the background images' colours as they are.
			FunctionButton.BackgroundFilterColor = new UIColor(1.0f,1.0f, 1.0f, 1.0f);
			// 
			// ReturnButton
			// 
			ReturnButton.IconImage = new ImageAsset("/Application/assets/return_icon.png");
			ReturnButton.Style = ButtonStyle.Custom;
			ReturnButton.CustomImage = new CustomButtonImageSettings ()
			{
				BackgroundNormalImage = new ImageAsset("/Application/assets/function_button_normal.png"),
				BackgroundPressedImage = new ImageAsset("/Application/assets/function_button_pressed.png"),
				BackgroundDisabledImage = new ImageAsset("/Application/assets/function_button_diabled.png"),
				BackgroundNinePatchMargin = new NinePatchMargin { Left = 50, Top = 50, Right = 50, Bottom = 50 },
			};

			// 
			// Scene ListScene
			//
			this.RootWidget.AddChildLast(sceneBackgroundPanel);
			this.RootWidget.AddChildLast(BG);
			this.RootWidget.AddChildLast(GuideIcon);
			this.RootWidget.AddChildLast(ReminderList);
			this.RootWidget.AddChildLast(ProgressBar_1);
			this.RootWidget.AddChildLast(ProgressLabel);
			this.RootWidget.AddChildLast(InfoPanel);
			this.RootWidget.AddChildLast(FunctionButton);
			this.RootWidget.AddChildLast(ReturnButton);
			// InfoPanel children use panel coordinates: in landscape, TitleLabel at (0, 0) appears
			// at scene position (445, 0), where InfoPanel sits.
			InfoPanel.AddChildLast(InfoPanelBG);
			InfoPanel.AddChildLast(TitleLabel);
			InfoPanel.AddChildLast(MemoLabel);
			InfoPanel.AddChildLast(SubListLabel);
			InfoPanel.AddChildLast(SubListPanel);
			InfoPanel.AddChildLast(ImageBox_1);
			InfoPanel.AddChildLast(ImageBox_2);
			InfoPanel.AddChildLast(RegistDate);
			InfoPanel.AddChildLast(CompletedDate);
			InfoPanel.AddChildLast(ImageBox_3);
			InfoPanel.AddChildLast(ImageBox_4);
			InfoPanel.AddChildLast(MemoContent);
			InfoPanel.AddChildLast(AddSubListButton);
			InfoPanel.AddChildLast(ShowAllTextLabel);

			// Layout runs only after every widget is attached, because it positions children
			// relative to the parents they were added to.
			SetWidgetLayout(orientation);

			// Text is applied last; several of these strings are only defaults until the runtime
			// code fills them.
			UpdateLanguage();
		}

		/// <summary>
		/// Sets the layout widget.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			// Only Vertical gets the portrait layout; every other value, Horizontal included,
			// takes the landscape branch.
			switch (orientation) {
			default:

				#region landscape layout

				// 
				// Scene ListScene
				//
				this.DesignWidth = 960.0f;
				this.DesignHeight = 544.0f;

				// 
				// sceneBackgroundPanel
				//
				sceneBackgroundPanel.SetPosition(0.0f, 0.0f);
				sceneBackgroundPanel.SetSize(960.0f, 544.0f);
				// Anchored on all four sides, the background panel is kept stretched to the
				// scene's edges.
				sceneBackgroundPanel.Anchors = Anchors.Left | Anchors.Right | Anchors.Top | Anchors.Bottom;
				sceneBackgroundPanel.Visible = true;

				// 
				// BG
				// 
				BG.SetPosition(0.0f, 0.0f);
				BG.SetSize(960.0f, 544.0f);
				BG.Anchors = Anchors.None;
				BG.Visible = true;
				// 
				// GuideIcon
				// 
				GuideIcon.SetPosition(115.0f, 172.0f);
				GuideIcon.SetSize(200.0f, 200.0f);
				GuideIcon.Anchors = Anchors.None;
				// The guide icon starts hidden in landscape, but the portrait branch shows it.
				GuideIcon.Visible = false;
				// 
				// ReminderList
				// 
				ReminderList.SetPosition(0.0f, 0.0f);
				// The list is 445 wide and InfoPanel starts at x 445 with width 515, so together
				// they fill the 960 design width.
				ReminderList.SetSize(445.0f, 476.0f);
				ReminderList.Anchors = Anchors.None;
				ReminderList.Visible = true;
				// 
				// ProgressBar_1
				// 
				ProgressBar_1.SetPosition(88.0f, 516.0f);
				// ProgressLabel spans y 479 to 515 and the bar spans 516 to 544, so the bar ends
				// at the bottom edge of the 544-high scene.
				ProgressBar_1.SetSize(332.0f, 28.0f);
				ProgressBar_1.Anchors = Anchors.Height;
				ProgressBar_1.Visible = true;
				// 
				// ProgressLabel
				// 
				ProgressLabel.SetPosition(88.0f, 479.0f);
				ProgressLabel.SetSize(332.0f, 36.0f);
				ProgressLabel.Anchors = Anchors.None;
				ProgressLabel.Visible = true;
				// 
				// InfoPanel
				// 
				InfoPanel.SetPosition(445.0f, 0.0f);
				InfoPanel.SetSize(515.0f, 544.0f);
				InfoPanel.Anchors = Anchors.None;
				InfoPanel.Visible = true;
				// 
				// InfoPanelBG
				// 
				InfoPanelBG.SetPosition(0.0f, 0.0f);
				// The background image covers InfoPanel's full 515x544 area, matching the panel's
				// own size.
				InfoPanelBG.SetSize(515.0f, 544.0f);
				InfoPanelBG.Anchors = Anchors.None;
				InfoPanelBG.Visible = true;
				// 
				// TitleLabel
				// 
				TitleLabel.SetPosition(0.0f, 0.0f);
				TitleLabel.SetSize(515.0f, 55.0f);
				TitleLabel.Anchors = Anchors.None;
				TitleLabel.Visible = true;
				// 
				// MemoLabel
				// 
				MemoLabel.SetPosition(33.0f, 62.0f);
				// MemoLabel ends at y 62 + 27 = 89, which is where MemoContent begins;
				// SubListLabel likewise ends at 204 + 27 = 231, where SubListPanel starts.
				MemoLabel.SetSize(126.0f, 27.0f);
				MemoLabel.Anchors = Anchors.None;
				MemoLabel.Visible = true;
				// 
				// SubListLabel
				// 
				SubListLabel.SetPosition(33.0f, 204.0f);
				SubListLabel.SetSize(126.0f, 27.0f);
				SubListLabel.Anchors = Anchors.None;
				SubListLabel.Visible = true;
				// 
				// SubListPanel
				// 
				SubListPanel.SetPosition(33.0f, 231.0f);
				// SubListPanel ends at y 231 + 217 = 448; AddSubListButton sits just below it at y
				// 452, inside the panel's right edge (397 + 35 = 432, less than 33 + 448 = 481).
				SubListPanel.SetSize(448.0f, 217.0f);
				SubListPanel.Anchors = Anchors.None;
				SubListPanel.Visible = true;
				// 
				// ImageBox_1
				// 
				ImageBox_1.SetPosition(33.0f, 494.0f);
				// The two banners span x 33–227 and 229–423. Each date icon sits inside a banner,
				// and each date label starts where its icon ends: 41 + 35 = 76 and 236 + 35 = 271.
				ImageBox_1.SetSize(194.0f, 43.0f);
				ImageBox_1.Anchors = Anchors.None;
				ImageBox_1.Visible = true;
				// 
				// ImageBox_2
				// 
				ImageBox_2.SetPosition(229.0f, 494.0f);
				ImageBox_2.SetSize(194.0f, 43.0f);
				ImageBox_2.Anchors = Anchors.None;
				ImageBox_2.Visible = true;
				// 
				// RegistDate
				// 
				RegistDate.SetPosition(76.0f, 498.0f);
				RegistDate.SetSize(141.0f, 36.0f);
				RegistDate.Anchors = Anchors.None;
				RegistDate.Visible = true;
				// 
				// CompletedDate
				// 
				CompletedDate.SetPosition(271.0f, 498.0f);
				CompletedDate.SetSize(141.0f, 36.0f);
				CompletedDate.Anchors = Anchors.None;
				CompletedDate.Visible = true;
				// 
				// ImageBox_3
				// 
				ImageBox_3.SetPosition(41.0f, 498.0f);
				ImageBox_3.SetSize(35.0f, 35.0f);
				ImageBox_3.Anchors = Anchors.None;
				ImageBox_3.Visible = true;
				// 
				// ImageBox_4
				// 
				ImageBox_4.SetPosition(236.0f, 498.0f);
				ImageBox_4.SetSize(35.0f, 35.0f);
				ImageBox_4.Anchors = Anchors.None;
				ImageBox_4.Visible = true;
				// 
				// MemoContent
				// 
				MemoContent.SetPosition(33.0f, 89.0f);
				MemoContent.SetSize(448.0f, 106.0f);
				MemoContent.Anchors = Anchors.None;
				MemoContent.Visible = true;
				// 
				// AddSubListButton
				// 
				AddSubListButton.SetPosition(397.0f, 452.0f);
				AddSubListButton.SetSize(35.0f, 35.0f);
				AddSubListButton.Anchors = Anchors.None;
				AddSubListButton.Visible = true;
				// 
				// ShowAllTextLabel
				// 
				ShowAllTextLabel.SetPosition(438.0f, 53.0f);
				// The ellipsis label spans x 438–484 and y 53–89, so it sits at the right end of
				// the memo caption row, just above MemoContent.
				ShowAllTextLabel.SetSize(46.0f, 36.0f);
				ShowAllTextLabel.Anchors = Anchors.None;
				ShowAllTextLabel.Visible = true;
				// 
				// FunctionButton
				// 
				FunctionButton.SetPosition(883.0f, 476.0f);
				FunctionButton.SetSize(100.0f, 100.0f);
				FunctionButton.Anchors = Anchors.Width | Anchors.Height;
				FunctionButton.Visible = true;
				// 
				// ReturnButton
				// 
				ReturnButton.SetPosition(-26.0f, 476.0f);
				ReturnButton.SetSize(100.0f, 100.0f);
				ReturnButton.Anchors = Anchors.Width | Anchors.Height;
				ReturnButton.Visible = true;

				#endregion

				break;

			// In portrait the design size swaps to 544x960, and each widget gets its own position
			// and size independent of the landscape values.
			case LayoutOrientation.Vertical:

				#region portrait layout

				// 
				// Scene ListScene
				//
				this.DesignWidth = 544.0f;
				this.DesignHeight = 960.0f;

				// 
				// sceneBackgroundPanel
				//
				sceneBackgroundPanel.SetPosition(0.0f, 0.0f);
				sceneBackgroundPanel.SetSize(544.0f, 960.0f);
				sceneBackgroundPanel.Anchors = Anchors.Left | Anchors.Right | Anchors.Top | Anchors.Bottom;
				sceneBackgroundPanel.Visible = true;

				// 
				// BG
				// 
				BG.SetPosition(115.0f, 47.0f);
				BG.SetSize(200.0f, 200.0f);
				BG.Anchors = Anchors.None;
				BG.Visible = true;
				// 
				// GuideIcon
				// 
				GuideIcon.SetPosition(60.0f, 182.0f);
				GuideIcon.SetSize(200.0f, 200.0f);
				GuideIcon.Anchors = Anchors.None;
				GuideIcon.Visible = true;
				// 
				// ReminderList
				// 
				ReminderList.SetPosition(-213.0f, 28.0f);
				ReminderList.SetSize(854.0f, 400.0f);
				ReminderList.Anchors = Anchors.None;
				ReminderList.Visible = true;
				// 
				// ProgressBar_1
				// 
				ProgressBar_1.SetPosition(-53.0f, 507.0f);
				ProgressBar_1.SetSize(362.0f, 16.0f);
				ProgressBar_1.Anchors = Anchors.Height;
				ProgressBar_1.Visible = true;
				// 
				// ProgressLabel
				// 
				ProgressLabel.SetPosition(264.0f, 501.0f);
				ProgressLabel.SetSize(214.0f, 36.0f);
				ProgressLabel.Anchors = Anchors.None;
				ProgressLabel.Visible = true;
				// 
				// InfoPanel
				// 
				InfoPanel.SetPosition(480.0f, 12.0f);
				InfoPanel.SetSize(100.0f, 100.0f);
				InfoPanel.Anchors = Anchors.None;
				InfoPanel.Visible = true;
				// 
				// InfoPanelBG
				// 
				InfoPanelBG.SetPosition(376.0f, -37.0f);
				InfoPanelBG.SetSize(200.0f, 200.0f);
				InfoPanelBG.Anchors = Anchors.None;
				InfoPanelBG.Visible = true;
				// 
				// TitleLabel
				// 
				TitleLabel.SetPosition(563.0f, 36.0f);
				TitleLabel.SetSize(214.0f, 36.0f);
				TitleLabel.Anchors = Anchors.None;
				TitleLabel.Visible = true;
				// 
				// MemoLabel
				// 
				MemoLabel.SetPosition(452.0f, 47.0f);
				MemoLabel.SetSize(214.0f, 36.0f);
				MemoLabel.Anchors = Anchors.None;
				MemoLabel.Visible = true;
				// 
				// SubListLabel
				// 
				SubListLabel.SetPosition(7.0f, 47.0f);
				SubListLabel.SetSize(214.0f, 36.0f);
				SubListLabel.Anchors = Anchors.None;
				SubListLabel.Visible = true;
				// 
				// SubListPanel
				// 
				SubListPanel.SetPosition(478.0f, 338.0f);
				SubListPanel.SetSize(854.0f, 400.0f);
				SubListPanel.Anchors = Anchors.None;
				SubListPanel.Visible = true;
				// 
				// ImageBox_1
				// 
				ImageBox_1.SetPosition(285.0f, 124.0f);
				ImageBox_1.SetSize(200.0f, 200.0f);
				ImageBox_1.Anchors = Anchors.None;
				ImageBox_1.Visible = true;
				// 
				// ImageBox_2
				// 
				ImageBox_2.SetPosition(-159.0f, 124.0f);
				ImageBox_2.SetSize(200.0f, 200.0f);
				ImageBox_2.Anchors = Anchors.None;
				ImageBox_2.Visible = true;
				// 
				// RegistDate
				// 
				RegistDate.SetPosition(445.0f, 498.0f);
				RegistDate.SetSize(214.0f, 36.0f);
				RegistDate.Anchors = Anchors.None;
				RegistDate.Visible = true;
				// 
				// CompletedDate
				// 
				CompletedDate.SetPosition(0.0f, 498.0f);
				CompletedDate.SetSize(214.0f, 36.0f);
				CompletedDate.Anchors = Anchors.None;
				CompletedDate.Visible = true;
				// 
				// ImageBox_3
				// 
				ImageBox_3.SetPosition(364.0f, 195.0f);
				ImageBox_3.SetSize(200.0f, 200.0f);
				ImageBox_3.Anchors = Anchors.None;
				ImageBox_3.Visible = true;
				// 
				// ImageBox_4
				// 
				ImageBox_4.SetPosition(-80.0f, 195.0f);
				ImageBox_4.SetSize(200.0f, 200.0f);
				ImageBox_4.Anchors = Anchors.None;
				ImageBox_4.Visible = true;
				// 
				// MemoContent
				// 
				MemoContent.SetPosition(356.0f, 116.0f);
				MemoContent.SetSize(360.0f, 56.0f);
				MemoContent.Anchors = Anchors.None;
				MemoContent.Visible = true;
				// 
				// AddSubListButton
				// 
				AddSubListButton.SetPosition(364.0f, 195.0f);
				AddSubListButton.SetSize(200.0f, 200.0f);
				AddSubListButton.Anchors = Anchors.None;
				AddSubListButton.Visible = true;
				// 
				// ShowAllTextLabel
				// 
				ShowAllTextLabel.SetPosition(786.0f, 78.0f);
				ShowAllTextLabel.SetSize(214.0f, 36.0f);
				ShowAllTextLabel.Anchors = Anchors.None;
				ShowAllTextLabel.Visible = true;
				// 
				// FunctionButton
				// 
				FunctionButton.SetPosition(-54.0f, 470.0f);
				FunctionButton.SetSize(214.0f, 56.0f);
				FunctionButton.Anchors = Anchors.None;
				FunctionButton.Visible = true;
				// 
				// ReturnButton
				// 
				ReturnButton.SetPosition(-499.0f, 470.0f);
				ReturnButton.SetSize(214.0f, 56.0f);
				ReturnButton.Anchors = Anchors.None;
				ReturnButton.Visible = true;

				#endregion

				break;
			}

			// Recorded after whichever branch ran, so the showing and shown handlers see the
			// layout that is actually applied.
			_currentLayoutOrientation = orientation;
		}

		/// <summary>
		/// Updates Language/Text.
		/// </summary>
		public void UpdateLanguage()
		{
			// Title
			this.Title = "ListScene";
			// ProgressLabel
			ProgressLabel.Text = "ProgressLabel";
			// TitleLabel
			TitleLabel.Text = "Title";
			// MemoLabel
			MemoLabel.Text = "Memo";
			// SubListLabel
			SubListLabel.Text = "SubList";
			// RegistDate
			RegistDate.Text = "label";
			// CompletedDate
			CompletedDate.Text = "label";

			// DefaultText comes from the string table, so it follows the UI language, while the
			// other strings here are fixed literals.
			MemoContent.DefaultText = UIStringTable.Get(UIStringID.MemoDefault);
			ShowAllTextLabel.Text = "...";
		}

		/// <summary>
		/// Written only by SetWidgetLayout; it keeps the orientation from the most recent layout
		/// call.
		/// </summary>
		private LayoutOrientation _currentLayoutOrientation;

		/// <summary>
		/// Event that happens when scene go to showing.
		/// </summary>
		private void onShowing(object sender, EventArgs e)
		{
			switch (_currentLayoutOrientation) {
			case LayoutOrientation.Vertical:
				break;

			default:
				break;
			}
		}

		/// <summary>
		/// Event that happens when scene shows.
		/// </summary>
		private void onShown(object sender, EventArgs e)
		{
			switch (_currentLayoutOrientation) {
			case LayoutOrientation.Vertical:
				break;

			default:
				break;
			}
		}
	}
}
