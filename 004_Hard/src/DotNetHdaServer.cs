/*
 * Owns a native CServer pointer, which subclasses reach through Server, and copies native HDA item
 * results into managed ReadOpcHdaItems objects.
 */
using System;

using FenlaVio.Opc.Hard;

/* ============== DotNetHdaServer ============== */
public partial class DotNetHdaServer : IDisposable
{
	public virtual unsafe void Dispose()
	{		
		// Dispose runs before Delete, and nulling the field makes a second call a no-op.
		if( server != null )
		{
			server->Dispose();
			CServer.Delete( server );
			server = null;
		}
	}

	public unsafe ReadOpcHdaItems CreateReadOpcHdaItems(
		uint dwNumItems,
		tagOPCHDA_ITEM* pItemValues,
		int* pErrors )
	{
		ReadOpcHdaItems items = new ReadOpcHdaItems();
    
		items.items = ConvertOpcHdaItems( (int)dwNumItems, pItemValues );
		items.errors = ConvertIntArray( dwNumItems, pErrors );

		return items;
	}

	protected unsafe CServer* Server
	{
		get
		{
			return server;
		}
	}

	protected unsafe CServer* server;
}
