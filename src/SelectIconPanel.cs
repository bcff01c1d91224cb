/*
 * Presents every icon from IconManager as a horizontally scrolling grid of tappable 100 by 100
 * items. Items are created with a placeholder image. The updater then gives each one its real
 * image, resolving the item's Index by position through IconManager.NumResolution. Tapping an item
 * stores its Index in MakeCategoryQuery.selectedIcon and hides the enclosing SelectIconDialog.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
    /// <summary>
    /// SelectIconPanel
    /// </summary>
    public class SelectIconPanel : GridListPanel
    {
        public int selectedIndex;
        public SelectIconPanel() : base(GridListScrollOrientation.Horizontal)
        {
         this.SetListItemCreator(new ListItemCreator(ItemCreator));
         this.SetListItemUpdater(new ListItemUpdater(ItemUpdater));
         this.BackgroundColor = new UIColor(0.0f, 0.0f, 0.0f, 0.0f);
         this.ScrollBarVisibility = ScrollBarVisibility.ScrollingVisible;
     	// Reading IconManager.icons runs its static constructor if needed, so the item count
     	// matches the dictionary.
     	this.ItemCount = IconManager.icons.Count;
     	this.ItemHorizontalGap = 20.0f;
     	Console.WriteLine("IconManager.icons.Count: {0}", IconManager.icons.Count);
     	this.ItemHeight = 100f;
     	this.ItemWidth = 100f;
     	this.StartItemRequest();
        }

        private SelectIcon ItemCreator()
        {
            Console.WriteLine("Icon Created!");
            // Any valid key works here, since ItemUpdater replaces the image for the item's actual
            // position.
            SelectIcon item = new SelectIcon(UIStringID.Icon_Check);
            return item;
        }

        private void ItemUpdater(ListPanelItem item)
        {
            SelectIcon selectIcon = (SelectIcon)item;
            selectIcon.box.Image = IconManager.NumResolution(selectIcon.Index);
        }

        class SelectIcon : ListPanelItem {
            public Icon icon;
            public ImageBox box;
			public SelectIcon(UIStringID id) {
                SetSize(100f, 100f);
                icon = IconManager.icons[UIStringTable.Get(id)];
                box = new ImageBox();
                box.Image = icon.Image;
                box.Visible = true;
                box.SetSize(100f, 100f);
                box.ImageScaleType = ImageScaleType.Stretch;
                var detector = new TapGestureDetector();
		        detector.TapDetected += HandleTapTapDetected;
		        AddGestureDetector(detector);
                AddChildLast(box);
			}

            void HandleTapTapDetected(object sender, TapEventArgs e)
            {
                TapGestureDetector detector = (TapGestureDetector)sender;
                // get the GestureDetector TargetWidget item that contains the tapped item
                SelectIcon tappedItem = (SelectIcon)detector.TargetWidget;
                // Climbs three parents from the item to the dialog; the cast throws
                // InvalidCastException if the panel sits under any other container.
                SelectIconDialog parent = (SelectIconDialog)tappedItem.Parent.Parent.Parent;
                MakeCategoryQuery.selectedIcon = tappedItem.Index;
                parent.Hide();
            }
        }
    }
}
