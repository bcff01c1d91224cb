/*
 * Shows a horizontal strip of selectable icons in a dialog and scrolls it to a given icon once
 * shown. The constructor builds the panel in the horizontal layout, offsets the incoming selection
 * by ajust, and hooks ShownHandler. ShownHandler moves the dialog up and scrolls the panel to that
 * offset index.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.HighLevel.UI;

namespace SuperReminder
{
    public class SelectIconDialog : Dialog
    {
        /// <summary>
        /// Offset subtracted from the selected index in the constructor.
        /// </summary>
        public const int ajust = 3;
		private SelectIconPanel SelectIconPanel;
		private LayoutOrientation _currentLayoutOrientation;
        public int selectedIndex;

		private void InitializeWidget()
		{
			this.InitializeWidget(LayoutOrientation.Horizontal);
		}

		private void InitializeWidget(LayoutOrientation orientation)
		{
			this.SelectIconPanel = new SelectIconPanel();
			this.SelectIconPanel.Name = "SelectIconPanel";
			this.AddChildLast(this.SelectIconPanel);
			this.HideEffect = new TiltDropEffect();

			// Sizes the dialog and the panel for the orientation and records it in
			// _currentLayoutOrientation; any orientation other than Vertical gets the 900 by 150
			// horizontal layout.
			this.SetWidgetLayout(orientation);
			this.UpdateLanguage();
		}

		public void SetWidgetLayout(LayoutOrientation orientation)
		{

switch(orientation) {
case LayoutOrientation.Vertical:
this.SetPosition(0.0f, 0.0f);
this.SetSize(544.0f, 960.0f);
this.Anchors = Anchors.Unset;
this.SelectIconPanel.SetPosition(398.0f, -59.0f);
this.SelectIconPanel.SetSize(400.0f, 200.0f);
this.SelectIconPanel.Anchors = Anchors.Unset;
this.SelectIconPanel.Visible = true;
break;
default:
this.SetPosition(0.0f, 0.0f);
this.SetSize(900.0f, 150.0f);
this.Anchors = Anchors.Unset;
this.SelectIconPanel.SetPosition(24.0f, 15.0f);
this.SelectIconPanel.SetSize(851.0f, 120.0f);
this.SelectIconPanel.Anchors = Anchors.Unset;
this.SelectIconPanel.Visible = true;
break;
}
this._currentLayoutOrientation = orientation;
}

		public void UpdateLanguage()
		{
		}

		private void onShowing(object sender, System.EventArgs e)
		{

switch(this._currentLayoutOrientation) {
case LayoutOrientation.Vertical:
return;
}
return;}

		private void onShown(object sender, System.EventArgs e)
		{

switch(this._currentLayoutOrientation) {
case LayoutOrientation.Vertical:
return;
}
return;}

        public SelectIconDialog(int selected) : base(null, null) {
			this.InitializeWidget();

			this.HideOnTouchOutside = true;
			// Clears the TiltDropEffect set during InitializeWidget, so the dialog hides without
			// an effect.
			this.HideEffect = null;
            // For example, selected 5 gives 2, the index later passed to ScrollTo.
            selectedIndex = selected - ajust;

            this.Shown += new EventHandler(ShownHandler);
        }



        private void ShownHandler(object sender, EventArgs e)
        {
		// Each Shown event shifts the dialog 60 units up from its current Y.
		this.Y -= 60;
            SelectIconPanel.ScrollTo(selectedIndex,false);
        }
        
    }
}
