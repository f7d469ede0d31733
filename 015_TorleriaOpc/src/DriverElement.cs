/*
 * Defines the top two levels of the driver tree. DriverElement keeps the driver, options and
 * callback, and gives empty defaults for timer ticks and children. Group owns a device, asks it to
 * validate and build each child variable, and passes its timer ticks on to those children.
 * KindDevices.KindDevice is the kind text that MainDriver.AddChild matches to create a device.
 */
using System.Collections;
using InSAT.OPC;
using InSAT.MasterOpc.Common;
using Torleria.Service;

namespace Torleria.Opc
{
	// Типы устройств, для которых нужен драйвер
	internal class KindDevices
	{
			public const string KindDevice = "Device";

    public KindDevices()
		{
		}
	}

	/// <summary>
	/// Элемент драйвера (верхний уровень)
	/// </summary>
	internal class DriverElement : IDriverElement
	{
		public MainDriver _driver;
		public IElementOptions _options;
		public IItemCallback _callback;

		public DriverElement(IElementOptions options, MainDriver driver, IItemCallback callback)
		{
						_driver = driver;
			_options = options;
			_callback = callback;
		}

		public virtual void OnTimer()
		{
		}

		public virtual IDriverElement AddChild(IElementOptions options, IItemCallback callback)
		{
			// Elements that accept no children return null here instead of throwing.
			return null;
		}

		public virtual void RemoveChild(IDriverElement element)
		{
		}

	}// end of DriverElement

  /// <summary>
  /// Группа (второй уровень)
  /// </summary>
  internal class Group : DriverElement
  {
    /// <summary>
    /// Stays null after the first constructor unless a subclass sets it; BasicDevice sets it to
    /// itself so that AddChild can reach the device.
    /// </summary>
    public BasicDevice _device = null;
    public IServices _Services = null;
    private ArrayList _driverItems = new ArrayList();

    public Group(IElementOptions options, MainDriver driver, IItemCallback callback, IServices Services)
      : base( options, driver, callback )
    {
      _Services = Services;
      _driver = driver;
      _options = options;
      _callback = callback;
    }

    public Group(IElementOptions options, MainDriver driver, IItemCallback callback, BasicDevice device, IServices Services)
      : base( options, driver, callback )
    {
      _Services = Services;
      _driver = driver;
      _options = options;
      _callback = callback;
      _device = device;
      // Проверка входных параметров группы, в которой будут создаваться переменные
      _device.CheckForAllGroupKinds(options);
    }

    public override void OnTimer()
    {
      // Only children that got through AddChild are ticked, in the order they were added.
      foreach (DriverElement di in _driverItems)
      {
        di.OnTimer();
      }
    }

    // При создании переменной нужно проверить совпадение Kind DriverItem'а и Device'а
    public override IDriverElement AddChild(IElementOptions options, IItemCallback callback)
    {
      // Validation runs before creation, so settings the device rejects stop the child before any
      // object is built; a null result becomes a logged UserException and is never stored.
      _device.ValidateDevCommSettings(options);
      IDriverElement element = _device.CreateVariableItem(options, callback);
      if (element == null)
      {
        throw new UserException( string.Format("Несоответствие категорий"), _Services );
      }
      else
      {
        _driverItems.Add(element);
      }
      
      return element;
    }

  }
}
