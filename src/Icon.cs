/*
 * Pairs an icon name with its image asset.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class Icon {
		public string Name {
			get;set;
		}
		public ImageAsset Image {
			get;set;
		}
		public Icon (string name, ImageAsset image)
		{
			this.Name = name;
			this.Image = image;
		}
	}
}
