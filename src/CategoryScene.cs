/*
 * Runs the category list screen. The constructor builds the widgets and restores a saved
 * CategoryManager from the save file, or starts a new one if there is no file or it fails to load.
 * It then binds the grid list to categoryManager.Items through ItemCreator and ItemUpdator. The
 * function button and a double-tap on the grid lead to add-category, order-edit toggling, help and
 * info dialogs, and an email backup of the files in /Documents. AddItem and RemoveItem save after
 * every change, and OnUpdate polls the item count each frame so the grid tracks additions.
 */
using System;
using System.Linq;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;
namespace SuperReminder
{
	public class CategoryScene : Scene
	{
		private ImageBox BGImage;
		private GridListPanel GridListPanel_1;
		private Button FunctionButton;
		private Panel ModalPanel;
		/// <summary>
		/// Shared with every CategoryItem built by ItemCreator. AddItem reads its Name and IconNum,
		/// so they must be filled in before AddItem is called.
		/// </summary>
		public CategoryQuery cq = new CategoryQuery();
		private FunctionMenu functionMenu;
		public CategoryManager categoryManager;
		private LayoutOrientation _currentLayoutOrientation;
		/// <summary>
		/// Starts as Normal. The Edit Order menu item toggles it, and AddCategory and EmailInput
		/// set it back to Normal.
		/// </summary>
		public CategorySceneMode mode = CategorySceneMode.Normal;

		/// <summary>
		/// The item count last pushed to the grid by OnUpdate.
		/// </summary>
		private int preCount;

		private void InitializeWidget()
		{
			// The parameterless path always starts in the landscape layout.
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		private void InitializeWidget(LayoutOrientation orientation) {
			this.BGImage = new ImageBox();
			this.BGImage.Name = "BGImage";
			this.GridListPanel_1 = new GridListPanel(GridListScrollOrientation.Vertical);
			this.GridListPanel_1.Name = "GridListPanel_1";
			this.FunctionButton = new Button();
			this.FunctionButton.Name = "FunctionButton";
			this.ModalPanel = new Panel();
			this.ModalPanel.Name = "ModalPanel";
			this.RootWidget.AddChildLast(this.BGImage);
			this.RootWidget.AddChildLast(this.GridListPanel_1);
			this.RootWidget.AddChildLast(this.FunctionButton);
			this.RootWidget.AddChildLast(this.ModalPanel);
			this.BGImage.Image = new ImageAsset("/Application/assets/bg.jpg");
			this.GridListPanel_1.ScrollBarVisibility = ScrollBarVisibility.ScrollingVisible;
			// ItemCreator replaces this creator later in the constructor.
			this.GridListPanel_1.SetListItemCreator(CategoryItem.Creator);
			this.FunctionButton.IconImage = new ImageAsset("/Application/assets/function_icon_ajust.png");
			this.FunctionButton.Style = ButtonStyle.Custom;
			this.FunctionButton.CustomImage = new CustomButtonImageSettings { BackgroundNormalImage = new ImageAsset("/Application/assets/function_button_normal.png"), BackgroundPressedImage = new ImageAsset("/Application/assets/function_button_pressed.png"), BackgroundDisabledImage = new ImageAsset("/Application/assets/function_button_diabled.png"), BackgroundNinePatchMargin = new NinePatchMargin(50, 50, 50, 50) };
			// An alpha of zero makes the panel's background fully transparent.
			this.ModalPanel.BackgroundColor = new UIColor(0.6f, 0.6f, 0.6f, 0.0f);
			this.ModalPanel.Clip = true;
			// Must run after all four widgets exist, because the layout sets a position and size
			// on each one.
			this.SetWidgetLayout(orientation);
			this.UpdateLanguage();
		}

		/// <summary>
		/// Uses fixed positions for a 544x960 portrait design or a 960x544 landscape design, then
		/// records the orientation for onShowing and onShown.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation) {
			switch(orientation) {
				case LayoutOrientation.Vertical:
				{
					this.DesignWidth = 544.0f;
					this.DesignHeight = 960.0f;
					this.BGImage.SetPosition( 40.0f, 27.0f );
					this.BGImage.SetSize( 200.0f, 200.0f );
					this.BGImage.Anchors = Anchors.None;
					this.BGImage.Visible = true;
					this.GridListPanel_1.SetPosition( 315.0f, 172.0f );
					this.GridListPanel_1.SetSize( 100.0f, 50.0f );
					this.GridListPanel_1.Anchors = Anchors.None;
					this.GridListPanel_1.Visible = true;
					this.GridListPanel_1.ItemWidth = 120.0f;
					this.GridListPanel_1.ItemHeight = 100.0f;
					this.FunctionButton.SetPosition( 51.0f, 508.0f );
					this.FunctionButton.SetSize( 214.0f, 56.0f );
					this.FunctionButton.Anchors = Anchors.None;
					this.FunctionButton.Visible = true;
					this.ModalPanel.SetPosition( 249.0f, 202.0f );
					this.ModalPanel.SetSize( 100.0f, 100.0f );
					this.ModalPanel.Anchors = Anchors.None;
					this.ModalPanel.Visible = true;
					break;
				}
				case LayoutOrientation.Horizontal:
				{
					this.DesignWidth = 960.0f;
					this.DesignHeight = 544.0f;
					this.BGImage.SetPosition( 0.0f, 0.0f );
					this.BGImage.SetSize( 959.0f, 544.0f );
					this.BGImage.Anchors = Anchors.None;
					this.BGImage.Visible = true;
					this.GridListPanel_1.SetPosition( 0.0f, 0.0f );
					this.GridListPanel_1.SetSize( 960.0f, 544.0f );
					this.GridListPanel_1.Anchors = Anchors.None;
					this.GridListPanel_1.Visible = true;
					this.GridListPanel_1.ItemWidth = 120.0f;
					this.GridListPanel_1.ItemHeight = 120.0f;
					this.FunctionButton.SetPosition( 882.0f, 476.0f );
					this.FunctionButton.SetSize( 100.0f, 100.0f );
					this.FunctionButton.Anchors = Anchors.Bottom | Anchors.Right;
					this.FunctionButton.Visible = true;
					this.ModalPanel.SetPosition( 0.0f, 0.0f );
					this.ModalPanel.SetSize( 960.0f, 544.0f );
					this.ModalPanel.Anchors = Anchors.None;
					// In landscape the modal panel is hidden, while the portrait case shows it.
					this.ModalPanel.Visible = false;
					break;
				}
			}
			this._currentLayoutOrientation = orientation;
		}

		public void UpdateLanguage()
		{
			this.Title = "CategoryScene";
		}

		private void onShowing(object sender, System.EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
				case LayoutOrientation.Vertical:
					break;
				case LayoutOrientation.Horizontal:
					break;
			}
		}

		private void onShown(object sender, System.EventArgs e)
		{
			switch(_currentLayoutOrientation)
			{
				case LayoutOrientation.Vertical:
					break;
				case LayoutOrientation.Horizontal:
					break;
			}
		}

		public CategoryScene () {
			this.InitializeWidget();
			// Button Action
			this.FunctionButton.ButtonAction += EnterFunctions;
			DoubleTapGestureDetector detector = new DoubleTapGestureDetector();
			// A double-tap on the grid opens the same add-category dialog as the menu item.
			detector.DoubleTapDetected += delegate { AddCategory(this); };
			GridListPanel_1.AddGestureDetector(detector);

			// Each setting pairs a label with a delegate, and the menu passes this scene to that
			// delegate as targetScene.
			functionMenu = new FunctionMenu(
				this,
				new FunctionItemSetting[]{
					new FunctionItemSetting( UIStringTable.Get(UIStringID.Func_AddCategory),
						AddCategory),
					new FunctionItemSetting( UIStringTable.Get(UIStringID.Func_EditOrder),
						delegate( Scene targetScene) {
							CategoryScene cs = (CategoryScene) targetScene;
							// Toggles between the two modes; any mode other than Normal goes back
							// to Normal.
							cs.mode = cs.mode == CategorySceneMode.Normal ? CategorySceneMode.OrderEdit : CategorySceneMode.Normal;
						}
					),
					new FunctionItemSetting( UIStringTable.Get(UIStringID.Func_HELP),
						delegate( Scene targetScene) {
							new MessageDialog( MessageDialogStyle.Close, "HELP", PublicFunctions.Help){ HideEffect = null }.Show(null);
						}
					),
					new FunctionItemSetting( UIStringTable.Get(UIStringID.Func_Infomation),
						delegate( Scene targetScene) {
							new MessageDialog( MessageDialogStyle.Close, string.Format("{0} {1}", PublicFunctions.APP_NAME,PublicFunctions.APP_VERSION), PublicFunctions.Infomation){ HideEffect = null }.Show(null);
						}
					),
					new FunctionItemSetting( "Backup(send email xml data)",
					EmailInput
					),
				}
			);

			// Restores the category list from XML with DataContractSerializer when a save file is
			// present.
			if(System.IO.File.Exists(PublicFunctions.SAVE_FILE_NAME)){
				try {
					var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(CategoryManager));
					using (var stream = new System.IO.FileStream(PublicFunctions.SAVE_FILE_NAME, System.IO.FileMode.Open))
					using (var reader = System.Xml.XmlDictionaryReader.CreateTextReader(stream, new System.Xml.XmlDictionaryReaderQuotas()))
						categoryManager = (CategoryManager) serializer.ReadObject(reader);
				}catch(Exception e) {
					// A read or parse failure shows a dialog and falls back to a new manager, so a
					// bad save file doesn't stop the scene from opening.
					System.Console.WriteLine("File Load Error:{0}", e.Message);
					new MessageDialog(MessageDialogStyle.Close, UIStringTable.Get(UIStringID.Dia_FileLoadError), UIStringTable.Get(UIStringID.Dia_FileLoadErrorMessage)){ HideEffect = null }.Show(null);
					categoryManager = new CategoryManager(this);
				}
			}else {
				categoryManager = new CategoryManager(this);
			}

			GridListPanel_1.BackgroundColor = new UIColor(0.0f,0.0f,0.0f,0.0f);

			// Items get this scene and the shared cq, which the creator set in InitializeWidget
			// did not provide.
			GridListPanel_1.SetListItemCreator(ItemCreator);
			GridListPanel_1.SetListItemUpdater(ItemUpdator);
			GridListPanel_1.SnapScroll = true;
			// The count must be set before StartItemRequest so the grid knows how many items to
			// request.
			GridListPanel_1.ItemCount = categoryManager.Items.Count;
			GridListPanel_1.StartItemRequest();

			// OnUpdate compares against this value. With a nonzero loaded count, the first frame
			// re-sends the same count.
			preCount = 0;
		}

		private void HandleCategoryManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			PublicFunctions.SaveFile(categoryManager);
		}

		private CategoryItem ItemCreator() {
			System.Console.WriteLine("Item Creating.");
			CategoryItem item = new CategoryItem(this, cq);
			return item;
		}

		/// <summary>
		/// Called for each item the grid fills. item.Index is used directly as the position in
		/// categoryManager.Items. OrderedIndex is spaced by ten, so item 3 gets 3*10+1 = 31 and
		/// item 4 gets 41.
		/// </summary>
		private void ItemUpdator(object sender) {
			System.Console.WriteLine("Item Updated. currentCount: {0}", GridListPanel_1.ItemCount);
			CategoryItem item = (CategoryItem) sender;
			CategoryQuery query = new CategoryQuery(categoryManager.Items[item.Index].Name, categoryManager.Items[item.Index].CategoryIcon);
			item.SetData(query);
			categoryManager.Items[item.Index].OrderedIndex = item.Index * 10 + 1;
			item.Progress = categoryManager.Items[item.Index].Progress;
		}

		/// <summary>
		/// Returns a new array on each call: [0] is the width and [1] is the height.
		/// </summary>
		public float[] ButtonSize {
			get { return new float[] { FunctionButton.Width, FunctionButton.Height }; }
		}
		public float[] ButtonPosition {
			get { return new float[] { FunctionButton.X, FunctionButton.Y }; }
		}
		private void EnterFunctions(object sender, TouchEventArgs e)
		{
			functionMenu.Show();
		}
		private void AddCategory(Scene targetScene)
		{
			Console.WriteLine("AddCategory Called");
			// Leaves order-edit mode before opening the add dialog.
			mode = CategorySceneMode.Normal;
			MakeCategoryQuery mcq = new MakeCategoryQuery((CategoryScene) targetScene);
			mcq.Show();
		}
		private void EmailInput(Scene targetScene)
		{
			mode = CategorySceneMode.Normal;
			CommonInputDialog dialog = new CommonInputDialog("send email.", false, "input your email.");
			dialog.SetFunction(this, SendMail);
			dialog.Show();
		}
		private void SendMail(Scene scene, string email)
		{


			//　正規表現のオブジェクトを作成
			var regex = new System.Text.RegularExpressions.Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
			//対象文字列と正規表現を確認しTrue or Falseを取得
			var result = regex.Match(email);
			if (!result.Success)
			{
				//　エラーメッセージを表示
				MessageDialog dialog = new MessageDialog(
				MessageDialogStyle.Close,
				"ERROR",
				 "Email is invalid.");

				dialog.HideEffect = null;
				dialog.Show(null);
				return;
			}

			// Uses the BACKUP_URL environment variable when it is set, otherwise the built-in
			// endpoint.
			string url = System.Environment.GetEnvironmentVariable("BACKUP_URL") ?? "https://backup-relay.example/mail.php";

			string text = "";
			try
			{
				int count = 1;
				// Concatenates every file in /Documents. A single file is sent as is. With several
				// files, each one gets a "fileN:path>>>" header line, with N counting from 1, and
				// ends with CRLF.
				var doc = System.IO.Directory.GetFiles("/Documents");
				foreach (var cat in doc)
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(cat, System.Text.Encoding.GetEncoding("UTF-8"));
					if (doc.Length == 1)
					{
						text += sr.ReadToEnd();
					}
					else
					{
						text += string.Format("file{0}:{1}>>>\r\n", count++, cat);
						text += sr.ReadToEnd();
						text += "\r\n";
					}
					sr.Close();
				}
			}
			catch (Exception e)
			{
				// A read failure only shows this dialog. The upload below still runs with whatever
				// text was collected before the failure.
				MessageDialog dialog = new MessageDialog(
				MessageDialogStyle.Close,
				"ERROR",
				 e.Message);

				dialog.HideEffect = null;
				dialog.Show(null);
			}

			try
			{
				using System.Net.WebClient wc = new System.Net.WebClient();

				System.Collections.Specialized.NameValueCollection postDataParams =
				  new System.Collections.Specialized.NameValueCollection();
				  postDataParams.Add("email", email);
				  postDataParams.Add("body", text);
				// Posts email and body as form fields and returns the raw response bytes.
				byte[] responseData = wc.UploadValues(url, postDataParams);
				wc.Dispose();
	
				string response = System.Text.Encoding.UTF8.GetString(responseData);
				MessageDialog dialog2;
				// Only the exact response text "successed" counts as success. Any other body is
				// shown as the error message.
				if (response == "successed")
				{
					dialog2 = new MessageDialog(
					MessageDialogStyle.Close,
					"successed",
					 "mail send successed!");
				}
				else
				{
					dialog2 = new MessageDialog(
					MessageDialogStyle.Close,
					"ERROR",
					 response);
				}
				dialog2.HideEffect = null;
				dialog2.Show(null);
				Console.WriteLine(response);

			}
			catch (Exception e)
			{
				MessageDialog dialog = new MessageDialog(
				MessageDialogStyle.Close,
				"ERROR",
				 e.Message);

				dialog.HideEffect = null;
				dialog.Show(null);
			}

		}

		public void AddItem() {
			Console.WriteLine("ADD ITEM!");
			// The new category takes its name and icon from cq and is saved right away.
			categoryManager.AddCategory( new Category(cq.Name, cq.IconNum) );
			PublicFunctions.SaveFile(categoryManager);
		}

		protected override void OnUpdate(float elapsedTime) {
			// New items are only noticed by this per-frame comparison. AddItem does not touch the
			// grid itself.
			if(preCount != categoryManager.Items.Count) {
				GridListPanel_1.ItemCount = categoryManager.Items.Count;
				preCount = categoryManager.Items.Count;
			}
			base.OnUpdate(elapsedTime);
		}

		public void RemoveItem(int index) {
			categoryManager.Items.RemoveAt(index);
			// Zeroing the count drops the grid's items. On the next frame, OnUpdate sees the old
			// count in preCount differ from the new one and restores ItemCount. For example, 5
			// becomes 0 here, then 4.
			GridListPanel_1.ItemCount = 0;
			PublicFunctions.SaveFile(categoryManager);
		}
		public void SceneChangeRenderUpdate() {
			// Dropping to zero and back makes the grid recreate every item, so ItemUpdator
			// re-reads names, icons and progress.
			GridListPanel_1.ItemCount = 0;
			GridListPanel_1.ItemCount = categoryManager.Items.Count;
		}

		/// <summary>
		/// Uses the same zero-then-count reset to refresh every visible item immediately rather
		/// than waiting for OnUpdate.
		/// </summary>
		public void ForceItemUpdate() {
			GridListPanel_1.ItemCount = 0;
			GridListPanel_1.ItemCount = categoryManager.Items.Count;
		}
	}

}
