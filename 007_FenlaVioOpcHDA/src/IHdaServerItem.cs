/*
 * Declares a server item that bundles a client handle, aggregates, a processing item and a tree
 * item that has an Id.
 */
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
	public interface IHdaServerItem
	{
		int ClientHandle{get;}
		IHdaRegisteredAggregates Aggregates{get;}
		IHdaProcessingItem  ProcessingItem{get;}
		IHdaTreeItem TreeItem{get;}
	}
	
	public interface IHdaTreeItem
	{
		string Id{get;}
	}
}
