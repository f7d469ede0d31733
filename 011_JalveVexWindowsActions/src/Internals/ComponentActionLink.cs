/*
 * Base link for any IComponent target: it unlinks the action when the component is disposed, and
 * wraps each subclass UpdateComponent call in change notifications so that, inside a designer, the
 * host sees the target being modified. Outside design mode no change service is found and the
 * update runs without notifications.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace JalveVex.Windows.Actions.Internals
{
	/// <summary>
	/// Provides link between action and any System.ComponentModel.Component.
	/// </summary>
    public abstract class ComponentActionLink : ActionLink
	{
        protected ComponentActionLink(IComponent component, Action action)
            : base(component, action)
		{
			// Component reads Target, which the base constructor has already set.
			Component.Disposed += new EventHandler(ComponentDisposed);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Component.Disposed -= new EventHandler(ComponentDisposed);
            }

            base.Dispose (disposing);
        }

		private void ComponentDisposed(Object sender, EventArgs e)
		{
			// The sender is the disposed component, which the action is asked to drop.
			Action.UnlinkFrom(sender); 
		}

        private IComponentChangeService GetIComponentChangeService()
        {
            // A change service is looked up only when the action is sited in design mode, through
            // the designer host it offers; any missing piece gives null.
            if (Action.Site != null && Action.Site.DesignMode)
            {
                IDesignerHost host = Action.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (host != null)
                    return host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            }
            return null;
        }

        /// <summary>
        /// Fires to signal backup engine to push target state onto undo stack
        /// </summary>
        private void ComponentChanging()
        {
            IComponentChangeService changeService = GetIComponentChangeService();
            if (changeService != null)
                changeService.OnComponentChanging(Target, null);
        }

        /// <summary>
        /// Fires to signal the designer that the target has been changed
        /// </summary>
        private void ComponentChanged()
        {
            IComponentChangeService changeService = GetIComponentChangeService();
            if (changeService != null)
                changeService.OnComponentChanged(Target, null, null, null);
        }

		protected sealed override void UpdateTarget()
		{
            ComponentChanging();

            // The finally block pairs the changing notification with a changed one even when the
            // update throws.
            try
            {
                UpdateComponent();
            }
            finally
            {
                ComponentChanged();
            }
		}

        abstract protected void UpdateComponent();

        public IComponent Component
        {
            get
            {
                return (IComponent) Target;
            }
        }
	}
}
