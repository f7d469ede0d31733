/*
 * Link for a MenuItem: its Click event executes the action, and updates copy the text, enabled,
 * visible and checked state onto the item.
 */
using System;
using System.Windows.Forms;

namespace JalveVex.Windows.Actions.Internals
{
	/// <summary>
	/// Useful for any ComponentActionLink inheritors.
	/// Links System.Windows.Forms.Menu.MenuItem Click event to OnClick() method.
	/// </summary>
    public class MenuItemActionLink : ComponentActionLink
	{
        protected MenuItemActionLink(MenuItem menuItem, Action action)
            : base(menuItem, action)
		{
			MenuItem.Click += new EventHandler(MenuItemClick);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MenuItem.Click -= new EventHandler(MenuItemClick);
            }

            base.Dispose (disposing);
        }

        public MenuItem MenuItem
        {
            get
            {
                return (MenuItem) Target;
            }
        }

		private void MenuItemClick(object sender, EventArgs e)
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

        protected override void UpdateComponent()
        {
            MenuItem.Text = Action.Text;
            MenuItem.Enabled = Action.GetEnabled();
            MenuItem.Visible = Action.Visible;
            MenuItem.Checked = Action.Checked;
            // The shortcut is written only when the item is sited in design mode and the action's
            // options lack HideShortcut; the action's key combination is cast straight to the
            // Shortcut enum.
            if (MenuItem.Site != null && MenuItem.Site.DesignMode && ((Action.AppearanceOptions & ActionAppearanceOptions.HideShortcut) != ActionAppearanceOptions.HideShortcut))
                    MenuItem.Shortcut = (Shortcut)Action.Shortcut.Keys;
		}		
	}
}
