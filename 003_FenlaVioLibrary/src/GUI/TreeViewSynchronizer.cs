/*
 * Keeps a WinForms TreeView in step with a root object by polling. On each timer tick (every 100
 * ms by default), CheckTreeRoot asks RootLink for the current root and uses
 * ChangeMarkableHlp.IsChange to compare it and TreeBrowser with the values seen before. When
 * something changed, the root is passed with the browser to TreeBuilder.SyncTreeNodes, which
 * updates the nodes. Dispose stops the polling.
 */
using System;
using System.Windows.Forms;

namespace FenlaVio.Library.GUI
{
    public class TreeViewSynchronizer : IDisposable
    {
        private TreeView _TreeView;
        private ITreeBrowser _TreeBrowser;
        private Functors.GetFunctor _RootLink;
        private Timer timer = new Timer();

        public TreeViewSynchronizer(TreeView treeView)
        {
            _TreeView = treeView;
            timer.Interval = 100;
            timer.Tick += new EventHandler(CheckTreeRoot);
            timer.Start();
        }
        // Интерфейсная связь с объектом
        public ITreeBrowser TreeBrowser
        {
            set { _TreeBrowser = value; }
            get { return _TreeBrowser; }
        }
        // Привязка к свойству
        private object Default_GetRoot()
        {
            return null;
        }

        public Functors.GetFunctor RootLink
        {
            set { _RootLink = value; }
            // With no link set, a functor for Default_GetRoot is returned, so RootLink() can
            // always be called and then yields null.
            get { return _RootLink == null ? new Functors.GetFunctor(Default_GetRoot) : _RootLink; }
        }

        object TempRoot = null;
        ITreeBrowser tempTreeBrowser = null;

        private void CheckTreeRoot(object sender, EventArgs e)
        {
            Boolean change = ChangeMarkableHlp.IsChange(RootLink(), TempRoot);
            change = change || ChangeMarkableHlp.IsChange(tempTreeBrowser, TreeBrowser);
            if (change)
            {
                object[] added;
                added = new object[] { RootLink() };
                // A null root becomes an empty array, so the tree is synced to no nodes instead of
                // one null node.
                if (RootLink() == null)
                    added = new object[0];
                if (TreeBrowser != null)
                    TreeBuilder.SyncTreeNodes(_TreeView.Nodes, added, TreeBrowser);
                // Expands only on the step from no root to a root, such as the first load.
                if (TempRoot == null && RootLink() != null)
                    TreeViewHlp.ExpandOnFirstLoad(_TreeView);
                TempRoot = RootLink();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (timer != null)
            {
                timer.Tick -= new EventHandler(CheckTreeRoot);
                timer.Dispose();
                timer = null;
            }
        }

        #endregion

        #region Переменные времени

        public TimeSpan UpdateInterval
        {
            get { return TimeSpan.FromMilliseconds(timer.Interval); }
            // The value is truncated to whole milliseconds, e.g. 150.7 ms becomes 150.
            set { timer.Interval = (int)value.TotalMilliseconds; }
        }

        #endregion
    }
}
