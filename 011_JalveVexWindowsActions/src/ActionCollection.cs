/*
 * Holds the Actions of one ActionList, binding each Action to that list and reporting additions
 * and removals through it. Add stores the Action, links it to the owner and then fires Added.
 * Remove fires Removed first, then unlinks and drops it. Dispose disposes every Action through the
 * typed enumerator and then clears the owner reference.
 */
using System;
using System.Collections;

namespace JalveVex.Windows.Actions
{
    /// <summary>
    /// ActionList 的 ActionCollection
    /// </summary>
    public sealed class ActionCollection : CollectionBase
    {
        /// <summary>
        /// Owner passed to each added Action and used to raise change notifications; Dispose sets
        /// it to null.
        /// </summary>
        private ActionList _actionList;

        internal ActionCollection(ActionList actionList)
        {
            _actionList = actionList;
        }

        internal void Dispose()
        {
            ActionEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Dispose();
            }
            _actionList = null;
        }

        /// <summary>
        /// 加入一个Action
        /// </summary>
        public int Add(Action value)
        {
            int index = InnerList.Add(value);
            value.SetActionList(_actionList);
            _actionList.FireActionChanged(value, ActionChangingType.Added);
            return index;
        }
        /// <summary>
        /// 是否包含指定的Action
        /// </summary>
        public bool Contains(Action item) {
            return List.Contains(item);
        }
        /// <summary>
        /// 移走一个Action
        /// </summary>
        public void Remove(Action value)
        {
            // Fired before unlinking, so handlers still see the Action attached to this list.
            _actionList.FireActionChanged(value, ActionChangingType.Removed);
            value.SetActionList(null);
            InnerList.Remove(value);
        }

        /// <summary>
        /// 取得指定Action
        /// </summary>
        public Action this[int index] {
            get {return (Action) InnerList[index];}
            // Replaces the slot directly, without calling SetActionList or firing a change
            // notification.
            set {InnerList[index] = value;}
        }

        /// <summary>
        /// 枚举器
        /// </summary>
        public sealed class ActionEnumerator : IEnumerator
        {
            private readonly IEnumerator inner;

            object IEnumerator.Current
            {
                get { return inner.Current; }
            }

            public Action Current
            {
                get { return (Action) inner.Current; }
            }

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                inner.Reset();
            }

            internal ActionEnumerator(IEnumerable source)
            {
                // The source here is this collection, so this enumerates CollectionBase's items in
                // insertion order.
                inner = source.GetEnumerator();
            }
        }

        /// <summary>
        /// 取得枚举器
        /// </summary>
        public ActionEnumerator GetEnumerator()
        {
            // A typed enumerator lets foreach and Dispose get Action values without casting.
            return new ActionEnumerator(this);
        }
    }
}
