/*
 * Writes the built-in target-type to link-type mappings into the shared link factory when it is
 * constructed.
 */
using System.Windows.Forms;

namespace JalveVex.Windows.Actions.Internals
{
    internal sealed class StandardActionLinkRegistrar
    {
        public StandardActionLinkRegistrar()
        {
            // Lookups walk up from the target's runtime type, so the nearest registered base wins:
            // a TextBox matches TextBoxBase before Control, and a CheckBox matches CheckBox before
            // ButtonBase.
            ActionCore.LinkFactory.RegisterActionLink(typeof(Control), typeof(ControlActionLink));
            ActionCore.LinkFactory.RegisterActionLink(typeof(TextBoxBase), typeof(TextControlActionLink));
            ActionCore.LinkFactory.RegisterActionLink(typeof(ButtonBase), typeof(ButtonBaseActionLink));
            ActionCore.LinkFactory.RegisterActionLink(typeof(CheckBox), typeof(CheckBoxActionLink));
            ActionCore.LinkFactory.RegisterActionLink(typeof(RadioButton), typeof(RadioButtonActionLink));
            ActionCore.LinkFactory.RegisterActionLink(typeof(MenuItem), typeof(MenuItemActionLink));
            ActionCore.LinkFactory.RegisterActionLink(typeof(ToolBarButton), typeof(ToolBarButtonActionLink));
        }
    }
}
