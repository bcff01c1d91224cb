/*
 * Maps icon keys to Icon objects, each pairing a localized name with an image, and offers lookups
 * by number. The static constructor fills the dictionary before its first use. It keys every entry
 * by the UIStringTable string that is also passed to its Icon. GetName and NumResolution turn a
 * number into a key through GetKey, which counts positions in the dictionary's enumeration.
 * GetImage instead treats the number as a UIStringID value and looks up its localized string.
 */
using System;
using System.Collections.Generic;

using Sce.PlayStation.Core;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
    public static class IconManager {
        /// <summary>
        /// Public and assignable, so any code that replaces it changes what every lookup below
        /// sees.
        /// </summary>
        public static Dictionary<string, Icon> icons;

        public static String GetName(int num) {
            return icons[GetKey(num)].Name;
        }

        /// <summary>
        /// Walks the entries in enumeration order and returns the key at position num; for example,
        /// 0 gives the first enumerated key. A negative or too large number ends the loop and
        /// yields the empty string, which the callers then use as a dictionary key.
        /// </summary>
        public static String GetKey(int num) {
            int i = 0;

            foreach (var icon in icons) {
                if (i == num)
                    return icon.Key;
                i++;
            }
            return "";
        }

        /// <summary>
        /// Unlike NumResolution, num here must be a UIStringID value, since it is cast to the enum
        /// and resolved to its string before the lookup, so the two methods can return different
        /// images for the same number.
        /// </summary>
        public static ImageAsset GetImage(int num) {
            return icons[UIStringTable.Get((UIStringID)num)].Image;
        }

        /// <summary>
        /// Resolves by position through GetKey, matching the Index numbering that the icon grid
        /// uses for its items.
        /// </summary>
        public static ImageAsset NumResolution(int num) {
            return icons[GetKey(num)].Image;
        }

        /// <summary>
        /// Runs once before the first access to IconManager, so icons is filled before any other
        /// member reads it. The collection initializer calls Add, so two localized strings that
        /// came out equal would throw ArgumentException here.
        /// </summary>
        static IconManager () {
            icons = new Dictionary<string, Icon>() {
                {UIStringTable.Get(UIStringID.Icon_Check), new Icon(UIStringTable.Get(UIStringID.Icon_Check), new ImageAsset("/Application/assets/category_icon000.png"))},
                {UIStringTable.Get(UIStringID.Icon_Pen), new Icon(UIStringTable.Get(UIStringID.Icon_Pen), new ImageAsset("/Application/assets/category_icon001.png"))},
                {UIStringTable.Get(UIStringID.Icon_Inspiration), new Icon(UIStringTable.Get(UIStringID.Icon_Inspiration), new ImageAsset("/Application/assets/category_icon002.png"))},
                {UIStringTable.Get(UIStringID.Icon_Love), new Icon(UIStringTable.Get(UIStringID.Icon_Love), new ImageAsset("/Application/assets/category_icon003.png"))},
                {UIStringTable.Get(UIStringID.Icon_Mail), new Icon(UIStringTable.Get(UIStringID.Icon_Mail), new ImageAsset("/Application/assets/category_icon004.png"))},
                {UIStringTable.Get(UIStringID.Icon_Tel), new Icon(UIStringTable.Get(UIStringID.Icon_Tel), new ImageAsset("/Application/assets/category_icon005.png"))},
                {UIStringTable.Get(UIStringID.Icon_Star), new Icon(UIStringTable.Get(UIStringID.Icon_Star), new ImageAsset("/Application/assets/category_icon006.png"))},
                {UIStringTable.Get(UIStringID.Icon_Date), new Icon(UIStringTable.Get(UIStringID.Icon_Date), new ImageAsset("/Application/assets/category_icon007.png"))},
                {UIStringTable.Get(UIStringID.Icon_Tool), new Icon(UIStringTable.Get(UIStringID.Icon_Tool), new ImageAsset("/Application/assets/category_icon008.png"))},
                {UIStringTable.Get(UIStringID.Icon_Bikkuri), new Icon(UIStringTable.Get(UIStringID.Icon_Bikkuri), new ImageAsset("/Application/assets/category_icon009.png"))},
                {UIStringTable.Get(UIStringID.Icon_Hatena), new Icon(UIStringTable.Get(UIStringID.Icon_Hatena), new ImageAsset("/Application/assets/category_icon010.png"))},
                {UIStringTable.Get(UIStringID.Icon_Travel), new Icon(UIStringTable.Get(UIStringID.Icon_Travel), new ImageAsset("/Application/assets/category_icon011.png"))},
                {UIStringTable.Get(UIStringID.Icon_Shopping), new Icon(UIStringTable.Get(UIStringID.Icon_Shopping), new ImageAsset("/Application/assets/category_icon012.png"))},
                {UIStringTable.Get(UIStringID.Icon_Search), new Icon(UIStringTable.Get(UIStringID.Icon_Search), new ImageAsset("/Application/assets/category_icon013.png"))},
                {UIStringTable.Get(UIStringID.Icon_Unchi), new Icon(UIStringTable.Get(UIStringID.Icon_Unchi), new ImageAsset("/Application/assets/category_icon014.png"))},
                {UIStringTable.Get(UIStringID.Icon_Ballon), new Icon(UIStringTable.Get(UIStringID.Icon_Ballon), new ImageAsset("/Application/assets/category_icon015.png"))},
                {UIStringTable.Get(UIStringID.Icon_Game), new Icon(UIStringTable.Get(UIStringID.Icon_Game), new ImageAsset("/Application/assets/category_icon016.png"))},
                {UIStringTable.Get(UIStringID.Icon_Cupple), new Icon(UIStringTable.Get(UIStringID.Icon_Cupple), new ImageAsset("/Application/assets/category_icon017.png"))},
                {UIStringTable.Get(UIStringID.Icon_Drive), new Icon(UIStringTable.Get(UIStringID.Icon_Drive), new ImageAsset("/Application/assets/category_icon018.png"))},
                {UIStringTable.Get(UIStringID.Icon_Music), new Icon(UIStringTable.Get(UIStringID.Icon_Music), new ImageAsset("/Application/assets/category_icon019.png"))},
            };
        }
    }
}
