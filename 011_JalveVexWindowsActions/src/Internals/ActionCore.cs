/*
 * Static hub shared by the link layer: the type initializer creates the one link factory and
 * executor, obtains the window message id used for deferred execution and registers the standard
 * control-to-link mappings. The list manager is created lazily on first access to Manager and
 * dropped again by DisposeGlobals.
 */
using System;
using System.Runtime.InteropServices;

namespace JalveVex.Windows.Actions.Internals
{
	public sealed class ActionCore
	{
        private const string ActionMessageString = "{B699576D-54A5-4528-9D47-4A8C9C8FC204}";

        /// <summary>
        /// A registered id is the same for the same string across the session, so every caller
        /// using this string gets this value.
        /// </summary>
        private static readonly int _actionMessage;
        private static readonly ActionLinkFactory _linkFactory;
        private static readonly ActionExecutor _executor;

		private static ActionListManager _man = null;

        [DllImport("USER32.DLL", EntryPoint = "RegisterWindowMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern int RegisterWindowMessage(string lpString);

        [DllImport("USER32.DLL", EntryPoint = "PostMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        static ActionCore()
        {
            ActionCore._linkFactory = new ActionLinkFactory();
            ActionCore._executor = new ActionExecutor();
            // Where USER32 lacks the entry point (Mono) the id is taken from the registered range.
            try { ActionCore._actionMessage = ActionCore.RegisterWindowMessage(ActionMessageString); }
            catch (EntryPointNotFoundException) { ActionCore._actionMessage = 0xC000; }
            // Constructed only for its side effects: its constructor writes the standard mappings
            // into _linkFactory, so it must run after that field is assigned.
            new StandardActionLinkRegistrar();
        }

        private ActionCore() 
		{
		}

		internal static void DisposeGlobals()
		{
			// Clearing the field before disposing means any Manager access made during or after
			// disposal builds a new manager instead of returning the disposed one.
			ActionListManager tempMan = _man;
			_man = null;
			tempMan.Dispose();
			GC.Collect();
		}

		internal static ActionListManager Manager
		{
			get
			{
				if (_man == null)
					_man = new ActionListManager();
				return _man;
			}
		}

        public static ActionLinkFactory LinkFactory
        {
            get
            {
                return ActionCore._linkFactory;
            }
        }

        internal static ActionExecutor Executor
        {
            get
            {
                return ActionCore._executor;
            }
        }

        internal static int ActionMessage
        {
            get
            {
                return ActionCore._actionMessage;
            }
        }
	}
}
