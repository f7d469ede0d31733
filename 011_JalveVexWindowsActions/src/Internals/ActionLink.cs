/*
 * Abstract bridge between one target object and one Action: subclasses push action state onto the
 * target through UpdateTarget and call OnExecute when the target is activated, which goes through
 * the shared executor to PerformExecute and Action.ExecuteAction. Instances are built by
 * reflection from a registered link type and then finished with Construct.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using JalveVex.Core;

namespace JalveVex.Windows.Actions.Internals
{
    [ImmutableObject(true)]
	public abstract class ActionLink : DisposableBase
	{
		private object _target;
		private Action _action;

        protected ActionLink(object target, Action action)
        {
            _target = target;
            _action = action;
        }

        internal static ActionLink CreateSpecifiedActionLink(Type actionLinkType, object target, Action action)
        {
            // The flags admit non-public constructors, so link types may declare protected ones
            // taking (target, action).
            ActionLink result = (ActionLink) Activator.CreateInstance(actionLinkType, 
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null, new object[] {target, action}, null);

            if (result != null)
                result.Construct();

            return result;
        }

        internal void Construct()
        {
            AfterConstruction();
        }

        protected virtual void AfterConstruction()
        {
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                // Drops any pending lazy execution queued for this link in the executor.
                ActionCore.Executor.ActionLinkDisposed(this);
			}

		    this._target = null;
		    this._action = null;
		}

		public object Target
		{
			get
			{
				CheckDisposed("ActionLink");
				return this._target;
			}
		}

		public Action Action
		{
			get
			{
				CheckDisposed("ActionLink");
				return this._action;
			}
		}

		abstract protected void UpdateTarget();
		internal void PerformUpdateTarget()
		{
			UpdateTarget();
		}

		virtual protected bool IsLazyExecutionRequired()
		{
			return false;
		}

		virtual protected void OnExecute()
		{
			CheckDisposed("ActionLink");
            // A subclass that returns true from IsLazyExecutionRequired has the call deferred to
            // the message loop instead of run immediately.
            ActionCore.Executor.ExecuteLink(this, IsLazyExecutionRequired());
		}

		internal void PerformExecute()
		{
			CheckDisposed("ActionLink");
			this.Action.ExecuteAction(this.Target);
		}
	}
}
