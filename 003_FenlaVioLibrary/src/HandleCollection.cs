using System;
using System.Collections;

namespace FenlaVio.Library
{
	/// <summary>
	/// Хранит объекты под целочисленными handle-ами (1, 2, ...); handle не используется повторно
	/// </summary>
	public class HandleCollection : IEnumerable
	{
		/// <summary>
		/// Live entries (HandleEntry) in the order they were added.
		/// </summary>
		public ArrayList entries = new ArrayList();
		private int lastHandle = 0;

		public int Add(object item)
		{
			lock (entries)
			{
				entries.Add(new HandleEntry(++lastHandle, item));
				return lastHandle;
			}
		}

		/// <summary>
		/// Throws ArgumentException for a handle that was never given or is already removed.
		/// </summary>
		public object GetAt(int handle)
		{
			lock (entries)
				return ((HandleEntry)entries[IndexOf(handle)]).Item;
		}

		public object GetAndRemove(int handle)
		{
			lock (entries)
			{
				object item = GetAt(handle);
				entries.RemoveAt(IndexOf(handle));
				return item;
			}
		}

		public void Remove(int handle)
		{
			GetAndRemove(handle);
		}

		private int IndexOf(int handle)
		{
			lock (entries)
			{
				for (int i = 0; i < entries.Count; i++)
					if (((HandleEntry)entries[i]).Handle == handle)
						return i;
			}
			throw new ArgumentException(string.Format("Неизвестный handle: {0}", handle), "handle");
		}

		/// <summary>
		/// Enumerates the items over a copy, so the collection may change while it runs.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			ArrayList items = new ArrayList();
			foreach (HandleEntry entry in Snapshot())
				items.Add(entry.Item);
			return items.GetEnumerator();
		}

		public HandleEnumerator GetHandleEntryEnumerator()
		{
			return new HandleEnumerator(Snapshot());
		}

		private object[] Snapshot()
		{
			lock (entries)
				return entries.ToArray();
		}

		/// <summary>
		/// Перебирает пары handle - объект (Current - HandleEntry)
		/// </summary>
		public class HandleEnumerator : IEnumerator
		{
			private IEnumerator entries;

			public HandleEnumerator(object[] entries)
			{
				this.entries = entries.GetEnumerator();
			}

			public bool MoveNext() { return entries.MoveNext(); }
			public object Current { get { return entries.Current; } }
			public void Reset() { entries.Reset(); }
		}

		public class HandleEntry
		{
			public readonly int Handle;
			public readonly object Item;

			public HandleEntry(int handle, object item)
			{
				Handle = handle;
				Item = item;
			}
		}
	}
}
