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

		public BasicInputDialog (Scene scene)
		{
			dialog = new TextInputDialog ();
			this.targetScene = scene;
		}

		/// <summary>
		/// Checked every frame. While the dialog stays Finished with an OK result, InputedHandler
		/// fires again each frame, not only once.
		/// </summary>
		protected override void OnUpdate (float elapsedTime)
		{
			if (dialog.State == CommonDialogState.Finished && dialog.Result == CommonDialogResult.OK) {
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
			dialog.Open ();
		}

		public string Text
		{
			get { return dialog.Text;}
		}
	}
}
