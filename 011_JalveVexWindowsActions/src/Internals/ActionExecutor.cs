/*
 * Runs an action link either at once or later: a lazy request stores the link under its hash code
 * and posts that code as a thread message, which the message filter hands back to
 * PerformLazyLinkExecute on the UI loop.
 */
using System;
using System.Collections;

namespace JalveVex.Windows.Actions.Internals
{
    internal sealed class ActionExecutor
	{
        private readonly Hashtable _executionHash = new Hashtable();

        internal ActionExecutor()
        {            
        }

        private void RegisterForLazyExecution(ActionLink link)
        {
            int hashCode = link.GetHashCode();
            _executionHash[hashCode] = link;
            // A null window handle posts to the calling thread's queue; the hash code travels in
            // wParam.
            ActionCore.PostMessage(IntPtr.Zero, ActionCore.ActionMessage, (IntPtr) hashCode, IntPtr.Zero);
        }

        private void UnregisterForLazyExecution(ActionLink link)
        {
            _executionHash.Remove(link.GetHashCode());
        }

        public void ActionLinkDisposed(ActionLink link)
        {
            UnregisterForLazyExecution(link);
        }

        public void PerformLazyLinkExecute(int hashCode)
        {
            ActionLink link = (ActionLink) _executionHash[hashCode];
            // A link disposed before the message arrives has been removed from the table, so the
            // lookup yields null and nothing runs.
            if (link != null)
                link.PerformExecute();
        }

        public void ExecuteLink(ActionLink link, bool lazy)
        {
            if (lazy)
                RegisterForLazyExecution(link);
            else
                link.PerformExecute();
        }
    }	
}
