using System.Windows.Forms;

namespace JalveVex.Windows.Actions.Internals
{
	/// <summary>
	/// Provides link between action and any text editing control such as System.Windows.Forms.TextBoxBase.
	/// Along with mandatory visual properties this ActionLink leaves the text property of the control untouched.
	/// Use this link class to specify link not to change the text of controls that are derived from System.Windows.Forms.Control class
	/// and that can't change the text in design time.
	/// </summary>
	public class TextControlActionLink : ControlActionLink
	{
        protected TextControlActionLink(Control control, Action action)
            : base(control, action)
		{			
		}

        /// <summary>
        /// Leaves the control's text alone so the user's typed content is never overwritten by the
        /// action text.
        /// </summary>
        protected override bool IsTextLinked()
        {
            return false;
        }
    }
}
