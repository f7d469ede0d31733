/*
 * Owns a native CBrowser made from an HDA browser pointer; Dispose releases and deletes it, then
 * nulls the field so repeat calls do nothing.
 */
using System;

using FenlaVio.Opc.Hard;

public class CDotNetHdaBrowser : IDisposable
{
	public unsafe CDotNetHdaBrowser( ATL.HdaBrowserPtr* browser )
	{		
    this.browser = CBrowser.New( browser );
	}

	public virtual unsafe void Dispose()
	{
		if( browser != null )
		{
			browser->Release();
			CBrowser.Delete( browser );
      browser = null;
		}
	}

  public unsafe CBrowser* browser;
}
