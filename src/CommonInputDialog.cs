/*
 * A modal input dialog with a title, one text field and OK and Cancel buttons. The constructor
 * builds the widgets in the horizontal layout, then applies the caller's title and default text,
 * picks the placeholder by system language, and wires both buttons. On OK the field is copied into
 * text and validated. Rejected input shows a message box, sets Errored and leaves the dialog open.
 * Accepted input sets the Ok result, hides the dialog and calls the optional handler given through
 * SetFunction. Subclasses override the OK handler and read Errored after calling the base version.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
	public class CommonInputDialog : Dialog
	{
		private Label Title;
		private EditableText EditableText_1;
		private Button OKButton;
		private Button CancelButton;
		private LayoutOrientation _currentLayoutOrientation;

		/// <summary>
		/// Always builds the horizontal layout; SetWidgetLayout can switch it later.
		/// </summary>
		void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		void InitializeWidget(LayoutOrientation orientation)
		{
			this.Title = new Label();
			this.Title.Name = "Title";
			this.EditableText_1 = new EditableText();
			this.EditableText_1.Name = "EditableText_1";
			this.OKButton = new Button();
			this.OKButton.Name = "OKButton";
			this.CancelButton = new Button();
			this.CancelButton.Name = "CancelButton";

			this.Title.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			this.Title.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			this.Title.LineBreak = LineBreak.Character;
			this.Title.HorizontalAlignment = HorizontalAlignment.Center;
			this.EditableText_1.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			this.EditableText_1.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			this.EditableText_1.LineBreak = LineBreak.Character;
			this.OKButton.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			this.OKButton.TextFont = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			this.CancelButton.TextColor = new UIColor(1.0f, 1.0f, 1.0f, 1.0f);
			this.CancelButton.TextFont = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			this.AddChildLast(this.Title);
			this.AddChildLast(this.EditableText_1);
			this.AddChildLast(this.OKButton);
			this.AddChildLast(this.CancelButton);
			// The public constructor later sets HideEffect to null, so dialogs built through it
			// hide without this effect.
			this.HideEffect = new TiltDropEffect();
			// Must come after the child widgets are created, because it positions and sizes each
			// one.
			SetWidgetLayout(orientation);
			// Sets placeholder labels; the constructor then overwrites the title, the text and the
			// default text.
			UpdateLanguage();
		}

		/// <summary>
		/// Uses fixed pixel positions for each orientation. Any value other than Vertical gets the
		/// 470x280 horizontal layout. The chosen orientation is recorded in
		/// _currentLayoutOrientation.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			switch (orientation)
			{
			case LayoutOrientation.Vertical:
			this.SetPosition(0.0f, 0.0f);
			this.SetSize(280.0f, 470.0f);
			this.Anchors = Anchors.None;
			this.Title.SetPosition(112.0f, 22.0f);
			this.Title.SetSize(214.0f, 36.0f);
			this.Title.Anchors = Anchors.None;
			this.Title.Visible = true;
			this.EditableText_1.SetPosition(0.0f, 96.0f);
			this.EditableText_1.SetSize(360.0f, 56.0f);
			this.EditableText_1.Anchors = Anchors.None;
			this.EditableText_1.Visible = true;
			this.OKButton.SetPosition(54.0f, 200.0f);
			this.OKButton.SetSize(214.0f, 56.0f);
			this.OKButton.Anchors = Anchors.None;
			this.OKButton.Visible = true;
			this.CancelButton.SetPosition(54.0f, 280.0f);
			this.CancelButton.SetSize(214.0f, 56.0f);
			this.CancelButton.Anchors = Anchors.None;
			this.CancelButton.Visible = true;
				break;
			default:
			this.SetPosition(0.0f, 0.0f);
			this.SetSize(470.0f, 280.0f);
			this.Anchors = Anchors.None;
			this.Title.SetPosition(127.0f, 22.0f);
			this.Title.SetSize(214.0f, 36.0f);
			this.Title.Anchors = Anchors.None;
			this.Title.Visible = true;
			this.EditableText_1.SetPosition(55.0f, 105.0f);
			this.EditableText_1.SetSize(360.0f, 56.0f);
			this.EditableText_1.Anchors = Anchors.None;
			this.EditableText_1.Visible = true;
			this.OKButton.SetPosition(250.0f, 200.0f);
			this.OKButton.SetSize(165.0f, 56.0f);
			this.OKButton.Anchors = Anchors.None;
			this.OKButton.Visible = true;
			this.CancelButton.SetPosition(55.0f, 200.0f);
			this.CancelButton.SetSize(165.0f, 56.0f);
			this.CancelButton.Anchors = Anchors.None;
			this.CancelButton.Visible = true;
				break;
			}
			this._currentLayoutOrientation = orientation;
		}


		public void UpdateLanguage()
		{
			this.Title.Text = "Title";
			this.EditableText_1.DefaultText = "Input Please";
			this.OKButton.Text = "OK";
			this.CancelButton.Text = "Cancel";
		}

		void onShowing(object sender, EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
				break;
			}
		}

		void onShown(object sender, EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
			case LayoutOrientation.Vertical:
				break;
			}
		}

		protected InputedHandler DialogHandler = null;
		protected Scene targetScene = null;

		/// <summary>
		/// InitializeWidget must run first so that Title and EditableText_1 exist before they are
		/// assigned. The language check then replaces the default text set by UpdateLanguage.
		/// </summary>
		public CommonInputDialog (string title, bool allowSpace = false, string defaultText = "") : base(null, null)
		{
			InitializeWidget ();
			Title.Text = title;
			this.allowSpace = allowSpace;
			EditableText_1.Text = defaultText;
			this.HideEffect = null;
			OKButton.ButtonAction += HandleOKButtonButtonAction;
			CancelButton.ButtonAction += HandleCancelButtonButtonAction;
			if (SystemParameters.Language == "ja-JP") {
				EditableText_1.DefaultText = "入力してください。";
			} else {
				EditableText_1.DefaultText = "Input Please.";
			}
		}

		/// <summary>
		/// Optional: while DialogHandler stays null, OK only validates and hides.
		/// </summary>
		public void SetFunction(Scene scene, InputedHandler handler)
		{
			targetScene = scene;
			DialogHandler = handler;
		}

		/// <summary>
		/// Holds the field text from the last OK press, and is set even when that input is
		/// rejected.
		/// </summary>
		public string text;
		private bool allowSpace;

		/// <summary>
		/// True after an OK press whose input was rejected; subclasses read it after calling the
		/// base handler.
		/// </summary>
		protected bool Errored;

		protected virtual void HandleOKButtonButtonAction (object sender, TouchEventArgs e)
		{
			// Reset on each press so that an earlier rejection does not block a later valid entry.
			Errored = false;
			text = EditableText_1.Text;
			if (InputedValueIsInvalid ()) {
				Errored = true;
				new MessageDialog()
				{
					Title = (SystemParameters.Language == "ja-JP" ? "入力が空です。" : "no Input"),
					Message = (SystemParameters.Language == "ja-JP" ? "入力してください。" : "Please Input."),
					Style = MessageDialogStyle.Ok,
					Width = 470.0f,
					Height = 280.0f}.Show();
			} else {
				this.Result = DialogResult.Ok;
				Hide();
			}
			// Only accepted input reaches the handler. It runs after Hide and receives the current
			// field text.
			if (DialogHandler != null && !Errored) {
				DialogHandler (targetScene, EditableText_1.Text);
			}
		}

		protected virtual void HandleCancelButtonButtonAction (object sender, TouchEventArgs e)
		{
			this.Result = DialogResult.Cancel;
			Hide ();
		}

		/// <summary>
		/// Always rejects empty text. When spaces are not allowed, it also rejects text with no
		/// non-whitespace character: "   " fails and " a " passes.
		/// </summary>
		private bool InputedValueIsInvalid ()
		{
			if (allowSpace) {
				return EditableText_1.Text == "";
			} else {
				return EditableText_1.Text == "" || !System.Text.RegularExpressions.Regex.IsMatch(EditableText_1.Text, "\\S");
			}
		}

		/// <summary>
		/// Signature for SetFunction callbacks, which receive the scene given there and the
		/// accepted text.
		/// </summary>
		public delegate void InputedHandler (Scene targetScene, string text);
	}
}
