/*
 * Builds one row of a ListPanel: a nine-patch banner image with a white text label on top, sized
 * for horizontal or vertical screen orientation. The constructor creates the widgets in horizontal
 * layout and sets placeholder text. The owning list then sets each row's real text through
 * SetText. Creator lets a ListPanel build rows without knowing the constructor.
 */
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	/// <summary>
	/// Row type used by FunctionMenu's list; its horizontal size is 337 by 55.
	/// </summary>
	public class FunctionItem : ListPanelItem
	{
		private Sce.PlayStation.HighLevel.UI.ImageBox BGImage;
		private Sce.PlayStation.HighLevel.UI.Label FunctionLabel;
		/// <summary>
		/// Last layout applied by SetWidgetLayout, read by the effect methods.
		/// </summary>
		private LayoutOrientation _currentLayoutOrientation;

		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		/// <summary>
		/// Widgets must exist and be added as children before SetWidgetLayout positions them, and
		/// before UpdateLanguage writes the label text.
		/// </summary>
		private void InitializeWidget(LayoutOrientation orientation)
		{
			// create widgets
			BGImage = new Sce.PlayStation.HighLevel.UI.ImageBox();
			BGImage.Name = "BGImage";
			FunctionLabel = new Sce.PlayStation.HighLevel.UI.Label();
			FunctionLabel.Name = "FunctionLabel";
			
			// build tree
			this.BackgroundColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.0f, 0.0f, 0.0f, 0.0f);
			this.AddChildLast(BGImage);
			this.AddChildLast(FunctionLabel);
			
			// set widget parameters
			BGImage.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/label_banner.png");
			// Nine-patch scaling with all-zero margins stretches the banner over the whole 337 by
			// 55 row.
			BGImage.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.NinePatch;
			BGImage.NinePatchMargin = new Sce.PlayStation.HighLevel.UI.NinePatchMargin(0, 0, 0, 0);
			FunctionLabel.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			FunctionLabel.Font = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			// Character line breaking lets long names wrap at any character, not only at spaces.
			FunctionLabel.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			
			// set widget layout and size based on screen orientation
			SetWidgetLayout(orientation);
			
			// setup widget values based on current language
			UpdateLanguage();
		}

		/// <summary>
		/// Any orientation other than Vertical falls to the default branch, so Horizontal and every
		/// other value get the 337 by 55 row.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			// move widgets based on screen orientation
			switch(orientation)
			{
			case LayoutOrientation.Vertical:
				this.SetSize (50.0f, 337.0f);
				this.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				// The vertical layout places the banner partly above the row's own bounds, at a
				// negative y.
				BGImage.SetPosition(42.0f, -67.0f);
				BGImage.SetSize(200.0f, 200.0f);
				BGImage.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				BGImage.Visible = true;
				FunctionLabel.SetPosition(82.0f, 19.0f);
				FunctionLabel.SetSize(214.0f, 36.0f);
				FunctionLabel.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				FunctionLabel.Visible = true;
				break;
			default:
				this.SetSize (337.0f, 55.0f);
				this.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				BGImage.SetPosition(0.0f, 0.0f);
				BGImage.SetSize(337.0f, 55.0f);
				BGImage.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				BGImage.Visible = true;
				FunctionLabel.SetPosition(9.0f, 0.0f);
				FunctionLabel.SetSize(313.0f, 55.0f);
				FunctionLabel.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				FunctionLabel.Visible = true;
				break;
			}
			
			// keep the current orientation so we can set up the
			// widgets again if the language changes while the widgets
			// are hidden
			_currentLayoutOrientation = orientation;
		}

		public void UpdateLanguage()
		{
			// Placeholder text only; FunctionMenu's updater replaces it with each entry's name
			// through SetText.
			FunctionLabel.Text = "label";
		}

		public void InitializeDefaultEffect()
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			case LayoutOrientation.Horizontal:
				break;
			}

		}

		public void StartDefaultEffect()
		{
			switch(_currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
			case LayoutOrientation.Horizontal:
				break;
			}
		}
		
		//Section for original code
		public static ListPanelItem Creator()
		{
			// Matches the ListItemCreator delegate shape, so it can be passed to
			// SetListItemCreator.
			return new FunctionItem();
		}
		public FunctionItem()
		{
			// Always starts in horizontal layout; SetWidgetLayout can be called later to switch.
			InitializeWidget();
		}
		
		public void SetText(string s)
		{
			// Sets the label directly and bypasses UpdateLanguage, so the text stays until it is
			// set again.
			this.FunctionLabel.Text = s;
		}
		
	}
}
