/*
 * Builds a DriverItem on its device; the device then works out what the item reads and records it,
 * as Vkt7Device.SetItemAttributes does.
 */
using InSAT.MasterOpc.Common;
using Torleria.Service;

namespace Torleria.Opc
{
  internal partial class DriverItem
  {
    public DriverItem(IElementOptions options, MainDriver driver, IItemCallback callback, BasicDevice device, IServices Services)
      : base(options, driver, callback)
    {
      _device = device;
      _Services = Services;
      // _device must already be assigned, since the call goes through it.
      _iAttr = _device.SetItemAttributes(this);
      // Idle until OnChange gives it the subscribe period.
      _timerSpySend = new TimeWatcher(_ParentSubscribePeriod, new TimeWatcher.CallbackDelegate(TimerSpySend));
    }
  }
}
