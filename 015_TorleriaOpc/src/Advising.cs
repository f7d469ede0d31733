using System;
using InSAT.OPC;
using InSAT.MasterOpc.Common;

namespace Torleria.Opc
{
  // Читает историю подписки
  internal class Advising : IHistoricAdvising
  {
    IHistoricAdviseAnswer answer;
    DriverItem item;

    /// <summary>
    /// startTime is not stored; DriverItem.Advise puts it into the queued command.
    /// </summary>
    public Advising(DateTime startTime, DriverItem item, IHistoricAdviseAnswer answer)
    {
      this.item = item;
      this.answer = answer;
    }
    #region IHistoricAdvising Members
    public void Cancel()
    {
      // The device read is removed first, then this advising leaves the item's list and stops
      // getting the polled archive data.
      item._device.RemoveItemFromArchRead(item);
      if (item._AdviseSubscribeReading == answer) item._AdviseSubscribeReading = null;
      item.advisings.Remove(this);
    }

    public void Update()
    {
    }
    #endregion
  }
}
