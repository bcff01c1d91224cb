/*
 * Builds one tile of a category grid: a clipped panel holding a banner, an icon and a progress
 * bar, plus a name label and an order arrow, placed in one of two fixed layouts. Each tile keeps
 * the CategoryScene it belongs to and reaches its backing category through that scene's
 * categoryManager.Items at the tile's own Index. A tap opens the category's ListScene, and a long
 * press asks before removing it. A fast horizontal flick either moves the category in the sort
 * order (OrderEdit mode) or opens a rename dialog, and both name and order changes are saved with
 * PublicFunctions.SaveFile. While the scene is in OrderEdit mode, OnUpdate pulses the panel's size
 * and shows the order arrow.
 */
using Sce.PlayStation.HighLevel.UI;
using System;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Imaging;

namespace SuperReminder
{
    public class CategoryItem : ListPanelItem
    {

        private Panel CategoryPanel;
        private ImageBox IconBanner;
        private ImageBox IconImage;
        private ProgressBar ProgressBar_1;
        private Label CategoryName;
        private ImageBox OrderArrow;

        /// <summary>
        /// Remembers which layout SetWidgetLayout last applied, so the effect methods can branch on
        /// it.
        /// </summary>
        private LayoutOrientation _currentLayoutOrientation; 

        private CategoryScene targetScene;
        /// <summary>
        /// Tile captured by a long press, kept until the confirm dialog reports its result in
        /// HandleDiaButtonPressed.
        /// </summary>
        private CategoryItem targetItem;

        /// <summary>
        /// Resting width of CategoryPanel, read once after the default horizontal layout has been
        /// applied (92), and used as the base size for the OrderEdit pulse.
        /// </summary>
        private readonly float INISIZE;
        /// <summary>
        /// Pulse amplitude: the panel grows until it reaches INISIZE + SCALING, then drops back by
        /// this amount.
        /// </summary>
        private readonly int SCALING = 10;
        
        void InitializeWidget()
        {
            InitializeWidget(LayoutOrientation.Horizontal);
        }

        /// <summary>
        /// Creates every child widget, sets up the parent/child tree and appearance, then applies
        /// the geometry for the requested orientation and sets the label text; the widgets must
        /// exist before SetWidgetLayout touches them.
        /// </summary>
        void InitializeWidget(LayoutOrientation orientation)
        {
            // begin build
            {
                CategoryPanel = new Panel();
                CategoryPanel.Name = "CategoryPanel";
                IconBanner = new ImageBox();
                IconBanner.Name = "IconBanner";
                IconImage = new ImageBox();
                IconImage.Name = "IconImage";
                ProgressBar_1 = new ProgressBar();
                ProgressBar_1.Name = "ProgressBar_1";
                CategoryName = new Label();
                CategoryName.Name = "CategoryName";
                OrderArrow = new ImageBox();
                OrderArrow.Name = "OrderArrow";
            }
            // Fully transparent, so only the children are drawn.
            this.BackgroundColor = new UIColor(0.000f, 0.000f, 0.000f, 0.000f);
            AddChildLast(CategoryPanel);
            AddChildLast(CategoryName);
            AddChildLast(OrderArrow);
            {
                // Clip keeps the banner, icon and bar within the panel's bounds, which matters in
                // the vertical layout where they start at negative offsets and are larger than the
                // panel.
                CategoryPanel.BackgroundColor = new UIColor(0.600f, 0.600f, 0.600f, 0.000f);
                CategoryPanel.Clip = true;
            }
            CategoryPanel.AddChildLast(IconBanner);
            CategoryPanel.AddChildLast(IconImage);
            CategoryPanel.AddChildLast(ProgressBar_1);
            {
                IconBanner.Image = new ImageAsset("/Application/assets/icon_banner.png");
                IconBanner.ImageScaleType = ImageScaleType.NinePatch;
                IconBanner.NinePatchMargin = new NinePatchMargin(0, 0, 0, 0);
                IconImage.Image = null;
                IconImage.ImageScaleType = ImageScaleType.Stretch;
                CategoryName.TextColor = new UIColor(0.000f, 0.000f, 0.000f, 1.000f);
                CategoryName.Font = new UIFont(FontAlias.System, 24, FontStyle.Regular);
                CategoryName.LineBreak = LineBreak.Character;
                CategoryName.HorizontalAlignment = Sce.PlayStation.HighLevel.UI.HorizontalAlignment.Center;
                OrderArrow.Image = new ImageAsset("/Application/assets/order_arrow.png");
                OrderArrow.ImageScaleType = ImageScaleType.AspectInside;
            }
            // end build

            // setWidgetReference
            {
                // Geometry goes in a separate method so the layout can be switched again after
                // construction.
                SetWidgetLayout(orientation);
            }
            // updateWidget
            UpdateLanguage();
        }


        /// <summary>
        /// Sets absolute positions and sizes for every child; Vertical has its own values and any
        /// other orientation falls to the horizontal default.
        /// </summary>
        public void SetWidgetLayout(LayoutOrientation orientation)
        {
            switch(orientation)
            {
            case LayoutOrientation.Vertical:
                SetSize(120.000f, 100.000f);
                Anchors = Anchors.None;
                CategoryPanel.SetPosition(0.000f, 0.000f);
                CategoryPanel.SetSize(100.000f, 100.000f);
                CategoryPanel.Anchors = Anchors.None;
                CategoryPanel.Visible = true;
                IconBanner.SetPosition(-51.000f, -63.000f);
                IconBanner.SetSize(200.000f, 200.000f);
                IconBanner.Anchors = Anchors.None;
                IconBanner.Visible = true;
                IconImage.SetPosition(-58.000f, -51.000f);
                IconImage.SetSize(200.000f, 200.000f);
                IconImage.Anchors = Anchors.None;
                IconImage.Visible = true;
                ProgressBar_1.SetPosition(-126.000f, 71.000f);
                ProgressBar_1.SetSize(362.000f, 16.000f);
                ProgressBar_1.Anchors = Anchors.Height;
                ProgressBar_1.Visible = true;
                CategoryName.SetPosition(-54.000f, 97.000f);
                CategoryName.SetSize(214.000f, 36.000f);
                CategoryName.Anchors = Anchors.None;
                CategoryName.Visible = true;
                OrderArrow.SetPosition(-41.000f, -23.000f);
                OrderArrow.SetSize(200.000f, 200.000f);
                OrderArrow.Anchors = Anchors.None;
                OrderArrow.Visible = true;
                break;
            // Horizontal tile is 120 by 120: a 92-pixel panel centred by its 14-pixel left offset,
            // with the 28-pixel name label below it at y 92.
            default:
                SetSize(120.000f, 120.000f);
                Anchors = Anchors.None;
                CategoryPanel.SetPosition(14.000f, 0.000f);
                CategoryPanel.SetSize(92.000f, 92.000f);
                CategoryPanel.Anchors = Anchors.None;
                CategoryPanel.Visible = true;
                IconBanner.SetPosition(0.000f, 0.000f);
                IconBanner.SetSize(92.000f, 92.000f);
                IconBanner.Anchors = Anchors.None;
                IconBanner.Visible = true;
                IconImage.SetPosition(14.000f, 11.000f);
                IconImage.SetSize(63.000f, 63.000f);
                IconImage.Anchors = Anchors.None;
                IconImage.Visible = true;
                ProgressBar_1.SetPosition(15.000f, 75.000f);
                ProgressBar_1.SetSize(62.000f, 16.000f);
                ProgressBar_1.Anchors = Anchors.Height;
                ProgressBar_1.Visible = true;
                CategoryName.SetPosition(0.000f, 92.000f);
                CategoryName.SetSize(120.000f, 28.000f);
                CategoryName.Anchors = Anchors.None;
                CategoryName.Visible = true;
                OrderArrow.SetPosition(0.000f, 40.000f);
                OrderArrow.SetSize(120.000f, 51.000f);
                OrderArrow.Anchors = Anchors.None;
                // Arrow starts hidden in this layout; OnUpdate shows it only in OrderEdit mode.
                OrderArrow.Visible = false;
                break;
            }
            _currentLayoutOrientation = orientation;
        }

	    /// This is called when the application language is changing.
	    public void UpdateLanguage()
		{
            CategoryName.Text = "text";            
	    }



        /// This is called during Widget initialization.
        public void InitializeDefaultEffect()
        {
        // Both branches do nothing, so calling this has no visible result.
        switch(_currentLayoutOrientation)
            {
            case LayoutOrientation.Vertical:
                break;
            default:
            break;
            }
        }

        /// This is called to perform default widget start effect. 
        public void StartDefaultEffect()
        {
        // Like InitializeDefaultEffect, both orientations fall through without starting any
        // effect.
        switch(_currentLayoutOrientation)
            {
            case LayoutOrientation.Vertical:
                break;
            default:
            break;
            }
        }

        /// <summary>
        /// Factory that returns a tile built with the parameterless constructor.
        /// </summary>
        static public ListPanelItem Creator()
        {
            return new CategoryItem ();
        }

        /// <summary>
        /// Chains to the main constructor with a fresh scene and a query carrying the default name
        /// and icon 0.
        /// </summary>
        public CategoryItem() : this(new CategoryScene(),new CategoryQuery())
        {
            INISIZE = this.CategoryPanel.Width;
        }

	    /// <summary>
	    /// Builds the widgets first so the label and icon exist before the query's name and icon
	    /// are copied in, then attaches three gesture detectors.
	    /// </summary>
	    public CategoryItem(CategoryScene scene,CategoryQuery cq)
        {
            InitializeWidget();
            targetScene = scene;
            CategoryName.Text = cq.Name;
            IconImage.Image = SuperReminder.IconManager.NumResolution(cq.IconNum);

            var longPressDtc = new LongPressGestureDetector();
            longPressDtc.LongPressDetected += HandleLongpressLongPressDetected;
            AddGestureDetector(longPressDtc);

            var tapDtc = new TapGestureDetector();
            tapDtc.TapDetected += HandleTapTapDetected;
            AddGestureDetector(tapDtc);
            
            var flickDtc = new FlickGestureDetector();
            flickDtc.FlickDetected += HandleFlickDetected;
            flickDtc.Direction = FlickDirection.Horizontal;
            AddGestureDetector(flickDtc);
        
            // Read after InitializeWidget, so it holds the horizontal panel width of 92 regardless
            // of later resizing.
            INISIZE = this.CategoryPanel.Width;
        }

        /// <summary>
        /// Leaves OrderEdit mode if it is on, then opens the list of the tapped tile's category
        /// with a push transition.
        /// </summary>
        private void HandleTapTapDetected (object sender, TapEventArgs e)	
        {
            if(targetScene.mode == CategorySceneMode.OrderEdit)
            {
                targetScene.mode = CategorySceneMode.Normal;
            }
            TapGestureDetector detector=(TapGestureDetector)sender;
            var item=(CategoryItem)detector.TargetWidget;
            
            // Tile Index is used directly as the position in categoryManager.Items, so the two
            // orders must match.
            var cate=this.targetScene.categoryManager.Items[item.Index];
            var ls = new ListScene(targetScene,ref cate);
            var trans=new PushTransition();
            UISystem.SetScene(ls,trans);


        }

        /// <summary>
        /// Shows an OK/Cancel confirmation in Japanese or English depending on the UI language; the
        /// actual removal happens only in HandleDiaButtonPressed.
        /// </summary>
        private void HandleLongpressLongPressDetected(object sender, LongPressEventArgs e)
        {
            string target;
            string message;
            if(UIStringTable.UILanguage == UILanguage.Japanese)
            {
                target = "警告";
                message = "カテゴリを削除します。本当によろしいですか？";
            }else{
                target = "Caution";
                message = "Category Remove OK?";
            }

            MessageDialog messageDialog = new MessageDialog(MessageDialogStyle.OkCancel,target, message);
            messageDialog.ButtonPressed += HandleDiaButtonPressed;
            LongPressGestureDetector detector=(LongPressGestureDetector)sender;
            
            // Stored before Show so the button handler knows which tile's Index to remove.
            targetItem=(CategoryItem)detector.TargetWidget;
            messageDialog.Show();
        }   
        
        /// <summary>
        /// Flicks slower than 150 horizontally are ignored. In OrderEdit mode a left flick lowers
        /// OrderedIndex by 15 and a right flick raises it by 15, then the list is sorted again, the
        /// scene refreshes its items and the manager is saved. In any other mode the flick opens a
        /// rename dialog prefilled with the current name.
        /// </summary>
        private void HandleFlickDetected(object sender, FlickEventArgs e)
        {
            // Example: a speed of -120 returns here, and a speed of -200 goes on and lowers the
            // index.
            if(Math.Abs(e.Speed.X) < 150) return;
            Console.WriteLine(string.Format("OrderedIndex:{0}",this.targetScene.categoryManager.Items[this.Index].OrderedIndex));
            if(targetScene.mode == CategorySceneMode.OrderEdit)
            {
                Console.WriteLine("Sorting mode now!");
                if(e.Speed.X < 0)
                {targetScene.categoryManager.Items[this.Index].OrderedIndex -= 15;}else{
                    targetScene.categoryManager.Items[this.Index].OrderedIndex += 15;
                }
                // Sorting runs before the item refresh and the save, so both use the new order.
                targetScene.categoryManager.OrderedSorting();
                targetScene.ForceItemUpdate();

                PublicFunctions.SaveFile(targetScene.categoryManager);
            }else
            {
                CommonInputDialog dia = new CommonInputDialog(UIStringTable.Get(UIStringID.Dia_Rename),false,this.CategoryName.Text);
                // ListRename is passed as the callback that receives the entered text.
                dia.SetFunction(targetScene,ListRename);
                dia.Show();
            }

        }

        /// <summary>
        /// Rename callback: updates the label and the category at this tile's Index, then saves the
        /// manager.
        /// </summary>
        private void ListRename(Scene targetScene,string text)
        {
            Console.WriteLine(this.Index);
            
            this.CategoryName.Text = text;
            this.targetScene.categoryManager.Items[this.Index].Name = text;
            PublicFunctions.SaveFile(this.targetScene.categoryManager);
        }

        /// <summary>
        /// Acts only on OK; Cancel leaves the category in place.
        /// </summary>
        private void HandleDiaButtonPressed (object sender, MessageDialogButtonEventArgs e)
        {
            if(e.Result == MessageDialogResult.Ok){
                targetScene.RemoveItem(targetItem.Index);
            }
        }  
        
        /// <summary>
        /// Refreshes an existing tile from a query, without rebuilding its widgets.
        /// </summary>
        public void SetData(CategoryQuery cq)
    {
        CategoryName.Text = cq.Name;
        IconImage.Image = SuperReminder.IconManager.NumResolution(cq.IconNum);

    }
        /// <summary>
        /// Write-only: the value goes straight to the progress bar.
        /// </summary>
        public float Progress {
            set {
                
                ProgressBar_1.Progress = value;            
                
            }
        }
        
        
        /// <summary>
        /// Runs on every update. In OrderEdit mode the panel grows by elapsedTime/20 per update in
        /// both dimensions until its width reaches INISIZE + SCALING (102), then drops by 10 at
        /// once and grows again, which makes it pulse. Outside that mode it snaps back to INISIZE
        /// square and hides the arrow.
        /// </summary>
        protected override void OnUpdate(float elapsedTime)
        {
            
            if(targetScene.mode == CategorySceneMode.OrderEdit) 
            {
                // Centre pivot, so the size changes grow and shrink around the middle of the
                // panel.
                this.CategoryPanel.PivotType = PivotType.MiddleCenter;
                if(this.CategoryPanel.Width < INISIZE + SCALING)
                {
                    // Example: with elapsedTime 16 the panel grows 0.8 per update, so it takes
                    // about 13 updates to go from 92 to 102.
                    this.CategoryPanel.SetSize(this.CategoryPanel.Width + elapsedTime/20f,this.CategoryPanel.Height + elapsedTime/20f);
                }else{
                    this.CategoryPanel.SetSize(this.CategoryPanel.Width - SCALING,this.CategoryPanel.Height - SCALING);             
                }
                this.OrderArrow.Visible = true;
            }else{
                this.CategoryPanel.SetSize(INISIZE,INISIZE);
                this.OrderArrow.Visible = false;
            }

        }


    }
}
