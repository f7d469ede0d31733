/*
 * Relays data, write and read callbacks to the OpcGroup given at construction by calling its
 * matching Fire method with the same arguments.
 */
using FenlaVio.Opc.Hard;

internal class DataReceiver
{
  public unsafe DataReceiver(OpcGroup* group)
  {
    this.group = group;
  }
  public unsafe void OnData(OnOpcDataArgs args)
  {
    group->FireDataChange(args);
  }
  public unsafe void OnWrite(OnOpcWriteArgs args)
  {
    group->FireWriteComplete(args);
  }
  public unsafe void OnRead(OnOpcReadArgs args)
  {
    group->FireReadComplete(args);
  }

  public unsafe OpcGroup* group;
}
