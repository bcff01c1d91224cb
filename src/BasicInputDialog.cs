using System;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class BasicInputDialog : Widget
	{
		private TextInputDialog dialog;
		public SceneFunctionHandler InputedHandler;
		private Scene targetScene;
		private bool inputed;

		public BasicInputDialog (Scene scene)
		{
			dialog = new TextInputDialog ();
			this.targetScene = scene;
		}

		/// <summary>
		/// Checked every frame. InputedHandler fires once for each OK, not again each frame while
		/// the dialog stays Finished.
		/// </summary>
		protected override void OnUpdate (float elapsedTime)
		{
			if (!inputed && dialog.State == CommonDialogState.Finished && dialog.Result == CommonDialogResult.OK) {
				inputed = true;
				if (InputedHandler != null) {
					Console.WriteLine ("BasicInputDialog : Call!");
					InputedHandler(targetScene);
				}
			}
			base.OnUpdate (elapsedTime);
		}

		public void Open (string defaultText)
		{
			dialog.Text = defaultText;
			inputed = false;
			dialog.Open ();
		}

		public string Text
		{
			get { return dialog.Text;}
		}
	}
}
