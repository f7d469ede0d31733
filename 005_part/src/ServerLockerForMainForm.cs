/*
 * Holds a COM object reference and releases it once, through Dispose or, failing that, the
 * finalizer.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

public class ServerLockerForMainForm : IDisposable
{
	~ServerLockerForMainForm()
	{
		Dispose();
	}

	public virtual void Dispose()
	{
		// The flag makes later calls, including the finalizer after Dispose, skip a second
		// release.
		if (!isDisposed)
		{
			Marshal.ReleaseComObject(serverLocker);
			isDisposed = true;
		}
	}

	public object serverLocker;
	public bool isDisposed;
}
