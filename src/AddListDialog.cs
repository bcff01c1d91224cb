/*
 * Dialog for naming a new list: the scene and entered text reach the constructor's handler only
 * after the base OK check passes.
 */
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class AddListDialog : CommonInputDialog
	{
		private AddListHandler handler;

		public AddListDialog(string title, bool allowSpace, ListScene scene, AddListHandler handler) : base(title, allowSpace, "")
		{
			this.handler = handler;
			this.targetScene = scene;
		}

		protected override void HandleOKButtonButtonAction (object sender, TouchEventArgs e)
		{
			// Sets Errored and text, which the check below reads.
			base.HandleOKButtonButtonAction(sender, e);
			if (!Errored) {
				handler((ListScene)targetScene, text);
			}
		}

		public delegate void AddListHandler (ListScene targetScene, string name);
	}
}
