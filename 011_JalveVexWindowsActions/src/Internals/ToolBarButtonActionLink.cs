using System;
using System.Windows.Forms;

namespace JalveVex.Windows.Actions.Internals
{
	/// <summary>
	/// Useful for any ComponentActionLink inheritors.
	/// Links System.Windows.Forms.ToolBarButton Click event to OnClick() method.
	/// </summary>
    public class ToolBarButtonActionLink : ComponentActionLink
	{
        protected ToolBarButtonActionLink(ToolBarButton toolBarButton, Action action)
            : base(toolBarButton, action)
		{
			// Click events come from the parent ToolBar, so the button must already be on a
			// toolbar when the link is created. That toolbar is kept to unsubscribe from.
			_toolBar = ToolBarButton.Parent;
			_toolBar.ButtonClick += new ToolBarButtonClickEventHandler(ToolBarButtonClick);
		}

		private ToolBar _toolBar;

        protected override void Dispose(bool disposing)
        {
            // The handler is detached from the toolbar it was attached to, even if the button has
            // left it since.
            if (disposing)
            {
                _toolBar.ButtonClick -= new ToolBarButtonClickEventHandler(ToolBarButtonClick);
            }

            base.Dispose (disposing);
        }

        protected override void UpdateComponent()
        {
            // NoToolText shows an image-only button with no caption.
            if ((Action.AppearanceOptions & ActionAppearanceOptions.NoToolText) == ActionAppearanceOptions.NoToolText)
                ToolBarButton.Text = String.Empty;
            else
                ToolBarButton.Text = Action.Text;

            ToolBarButton.Enabled = Action.GetEnabled();
            ToolBarButton.Visible = Action.Visible;
            ToolBarButton.ImageIndex = Action.ImageIndex;
            ToolBarButton.Pushed = Action.Checked;
            ToolBarButton.ToolTipText = Action.ToolTipText;
        }		

        public ToolBarButton ToolBarButton
        {
            get
            {
                return (ToolBarButton) Target;
            }
        }

        private void ToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The toolbar fires for all of its buttons, so only clicks on this button run the
            // action.
            if (e.Button == ToolBarButton)
                OnClick();
        }

		virtual protected void OnClick()
		{
			OnExecute();
		}
	}
}
