using System;
using System.Windows.Forms;

namespace JalveVex.Windows.Shortcuts {
	public sealed class ShortcutCollection: 
		System.Collections.CollectionBase {
		/// <summary>
		/// Entries are stored as objects and cast back to Shortcut here.
		/// </summary>
		public Shortcut this[int index]{ get { return (Shortcut) List[index]; } set { List[index] = value; } }
		public int Add(Shortcut item) { return List.Add(item); }
		public void Insert(int index, Shortcut item) { List.Insert(index, item); }
		/// <summary>
		/// Shortcuts compare by their Keys, so the first equal entry is removed.
		/// </summary>
		public void Remove(Shortcut item) { List.Remove(item); }
		public bool Contains(Shortcut item) { return List.Contains(item); }
		public ShortcutEnumerator GetEnumerator() { return new ShortcutEnumerator(this); }
		public sealed class ShortcutEnumerator : System.Collections.IEnumerator {
			readonly System.Collections.IEnumerator inner;
			#region IEnumerator Members
			object System.Collections.IEnumerator.Current { get { return inner.Current; } }
			public Shortcut Current { get { return (Shortcut) inner.Current; } }
			public bool MoveNext() { return inner.MoveNext(); }
			public void Reset() { inner.Reset(); }
			#endregion
			/// <summary>
			/// Going through IEnumerable reaches the base list's enumerator, not the typed
			/// GetEnumerator above, so this cannot recurse.
			/// </summary>
			internal ShortcutEnumerator(System.Collections.IEnumerable source) { inner = source.GetEnumerator(); }
		}
	}
}
