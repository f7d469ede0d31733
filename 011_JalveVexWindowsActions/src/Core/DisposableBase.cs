using System;

namespace JalveVex.Core
{
	/// <summary>
	/// Where an object stands in its disposal: ActionListManager acts only while Normal.
	/// </summary>
	public enum DisposableState
	{
		Normal,
		Disposing,
		Disposed
	}

	/// <summary>
	/// Base of ActionLink and ActionListManager: Dispose runs Dispose(true) once, and
	/// CheckDisposed refuses use of the object after that. While Dispose(bool) runs the object is
	/// still usable, since the overrides read their target then.
	/// </summary>
	public abstract class DisposableBase : IDisposable
	{
		private DisposableState _disposableState = DisposableState.Normal;

		public DisposableState DisposableState
		{
			get { return _disposableState; }
		}

		public void Dispose()
		{
			if (_disposableState != DisposableState.Normal)
				return;
			_disposableState = DisposableState.Disposing;
			try
			{
				Dispose(true);
			}
			finally
			{
				_disposableState = DisposableState.Disposed;
			}
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		protected void CheckDisposed(string name)
		{
			if (_disposableState == DisposableState.Disposed)
				throw new ObjectDisposedException(name);
		}
	}
}
