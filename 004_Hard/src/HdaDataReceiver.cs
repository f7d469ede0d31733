/*
 * Relays HDA server callbacks to the COpcHdaServer given at construction by calling its matching
 * Fire method.
 */
using FenlaVio.Opc.Hard;

internal class HdaDataReceiver
{
  public unsafe HdaDataReceiver(COpcHdaServer* server)
  {
    this.hdaServer = server;
  }
  public unsafe void OnCancel(HdaCancelEventArgs e)
  {
    // Only the cancel ID is passed on, cast to uint; the other handlers forward the whole event.
    hdaServer->FireCancelComplete((uint)e.CancelId);
  }
  public unsafe void OnDataChange(HdaDataEventArgs e)
  {
    hdaServer->FireDataChange(e);
  }
  public unsafe void OnReadComplete(HdaDataEventArgs e)
  {
    hdaServer->FireReadComplete(e);
  }
  public unsafe void OnReadAttributesComplete(HdaReadAttributesEventsArgs e)
  {
    hdaServer->FireReadAttributesComplete(e);
  }

  public unsafe COpcHdaServer* hdaServer;

}
