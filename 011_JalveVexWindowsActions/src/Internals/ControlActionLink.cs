/*
 * Link for any WinForms Control: updates copy the action's text, enabled and visible state onto
 * the control, and the control's Click event runs the action through OnClick and OnExecute.
 */
using System;
using System.Windows.Forms;
using JalveVex.Windows.Actions.Internals;

namespace JalveVex.Windows.Actions.Internals
{
	/// <summary>
	/// Provides link between action and any System.Windows.Forms.Control.
	/// Along with mandatory visual properties this ActionLink controls text property of any control.
	/// </summary>
	public class ControlActionLink : ComponentActionLink
	{
        protected ControlActionLink(Control control, Action action)
            : base(control, action)
		{
			Control.Click += new EventHandler(ControlClick);
		}

        /// <summary>
        /// Subclasses return false to leave Control.Text untouched during updates.
        /// </summary>
        virtual protected bool IsTextLinked()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and instance compares equal, so this removes
                // the handler added in the constructor.
                Control.Click -= new EventHandler(ControlClick);
            }

            base.Dispose (disposing);
        }

        protected override void UpdateComponent()
        {
            if(IsTextLinked())
                Control.Text = Action.Text;
            Control.Enabled = Action.GetEnabled();
            Control.Visible = Action.Visible;
        }

		private void ControlClick(Object sender, EventArgs e)
		{
			OnClick();
		}

		/// <summary>
		/// Override to change what a click does; the default executes the linked action.
		/// </summary>
		virtual protected void OnClick()
		{
			OnExecute();
		}

        public Control Control
        {
            get
            {
                return (Control) Target;
            }
        }
	}
}
