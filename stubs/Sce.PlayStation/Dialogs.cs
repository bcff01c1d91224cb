// Stand-in for the device runtime's UI toolkit: dialogs stacked over the scene, the topmost modal.
using System;

namespace Sce.PlayStation.HighLevel.UI
{
	public enum DialogResult { Ok, Cancel }

	public enum MessageDialogStyle { Ok, OkCancel, Close }

	public enum MessageDialogResult { Ok, Cancel, Close }

	public class MessageDialogButtonEventArgs : EventArgs
	{
		public MessageDialogButtonEventArgs(MessageDialogResult result) { Result = result; }

		public MessageDialogResult Result { get; }
	}

	public class Dialog : Widget
	{
		public Dialog() { }

		public Dialog(ImageAsset backgroundImage, ImageAsset shadowImage) { }

		public Effect HideEffect { get; set; }
		public bool HideOnTouchOutside { get; set; }
		public DialogResult Result { get; set; }

		public event EventHandler Shown;

		public void Show() => Show(null);

		/// <summary>Puts the dialog on top of the screen and raises Shown.</summary>
		public virtual void Show(Effect showEffect)
		{
			// The show effect is ignored here and the dialog is on screen at once, where the
			// runtime would play the effect as the dialog appears.
			UISystem.Dialogs.Remove(this);
			UISystem.Dialogs.Add(this);
			Shown?.Invoke(this, EventArgs.Empty);
		}

		public void Hide() => Hide(null);

		public void Hide(Effect hideEffect) => UISystem.Dialogs.Remove(this);

		internal virtual string Heading => GetType().Name;
	}

	public class MessageDialog : Dialog
	{
		public MessageDialog() { }

		public MessageDialog(MessageDialogStyle style, string title, string message)
		{
			Style = style;
			Title = title;
			Message = message;
		}

		public string Title { get; set; }
		public string Message { get; set; }
		public MessageDialogStyle Style { get; set; }

		public event EventHandler<MessageDialogButtonEventArgs> ButtonPressed;

		/// <summary>The buttons follow the style; touching one hides the dialog and raises ButtonPressed.</summary>
		public override void Show(Effect showEffect)
		{
			foreach (var child in Children.ToArray())
				RemoveChild(child);
			if (Style == MessageDialogStyle.Close) {
				AddButton("Close", MessageDialogResult.Close);
			} else {
				AddButton("OK", MessageDialogResult.Ok);
				if (Style == MessageDialogStyle.OkCancel)
					AddButton("Cancel", MessageDialogResult.Cancel);
			}
			base.Show(showEffect);
		}

		private void AddButton(string text, MessageDialogResult result)
		{
			var button = new Button { Name = text, Text = text };
			button.ButtonAction += (sender, e) => {
				Hide();
				ButtonPressed?.Invoke(this, new MessageDialogButtonEventArgs(result));
			};
			AddChildLast(button);
		}

		internal override string Heading => base.Heading + " \"" + Title + "\"\n" + Message;
	}
}
