/*
 * Tracks the registered action lists and ties them to the WinForms message loop: while at least
 * one list is registered it refreshes every list on Application.Idle and, as a message filter,
 * tests key presses against list shortcuts and runs deferred links when the action message
 * arrives. Registering the first list hooks both handlers; removing the last one unhooks them and
 * disposes the shared globals.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JalveVex.Core;


namespace JalveVex.Windows.Actions.Internals
{
    internal sealed class ActionListManager : DisposableBase, IMessageFilter
	{
		private readonly System.Collections.ArrayList _actionLists = new System.Collections.ArrayList();

        internal ActionListManager()
		{
		}

		private void OnIdle(Object sender, EventArgs e)
		{
			if (this.DisposableState == DisposableState.Normal)
				UpdateActionLists();
		}

		internal void UpdateActionLists()
		{
			foreach(ActionList actionList in _actionLists)
				actionList.UpdateActions();
		}

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
			bool result = false;

			if (DisposableState == DisposableState.Normal)
			{
				if (m.Msg == 0x0100)	//WM_KEYDOWN  
				{
					foreach(ActionList actionList in this._actionLists)
					{
						// The virtual-key code in wParam is combined with the modifiers held right
						// now, e.g. S pressed with Ctrl gives Keys.S | Keys.Control.
						Keys key = (Keys)(int)m.WParam;
						key |= Control.ModifierKeys;

						actionList.TestShortcut(key, ref result);
						if (result)
						{
							m.Result = IntPtr.Zero;
							break;
						}
					}
				}
				else if (m.Msg == ActionCore.ActionMessage)
				{
                    ActionCore.Executor.PerformLazyLinkExecute((int) m.WParam);

					// Returning true keeps the message from being dispatched any further.
					result = true;
				}
			}

			return result;
        }

		private void Hook()
		{
			Application.Idle += new EventHandler(OnIdle);
			Application.AddMessageFilter(this);
		}

		private void Unhook()
		{
			Application.Idle -= new EventHandler(OnIdle);
			Application.RemoveMessageFilter(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handlers are attached only while the list is non-empty, so they are detached
				// only in that case.
				if (_actionLists.Count > 0)
					Unhook();

				foreach(ActionList actionList in _actionLists)
					actionList.Dispose();
			}
		}

		public void RegisterActionList(ActionList value)
		{
			CheckDisposed(this.GetType().Name);
			bool hooked = (_actionLists.Count != 0);
			_actionLists.Add(value);
			if (!hooked)
				Hook();
		}

		public void UnregisterActionList(ActionList value)
		{
			CheckDisposed(this.GetType().Name);
			bool hooked = (_actionLists.Count != 0);
			_actionLists.Remove(value);
			if (_actionLists.Count == 0)
				if (hooked)
				{
					Unhook();
					ActionCore.DisposeGlobals();
				}
		}
	}
}
