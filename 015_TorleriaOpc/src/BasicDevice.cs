using System;
using System.Collections;
using InSAT.OPC;
using InSAT.MasterOpc.Common;
using Torleria.Opc.Vkt7;

namespace Torleria.Opc
{
	/// <summary>
	/// Класс базового устройства
	/// Описывает структура с настройками канала коммуникации DeviceCommSettings
	/// Необходим для создания структур для работы с конкретным типом устройства. 
	/// </summary>
	internal class BasicDevice : Group
	{
    public enum Status
    {
      UNKNOWN = 0,
      WORK,
      SKIP
    }

		public ArrayList _DevCommSettings = new ArrayList();
    /// <summary>
    /// 0xFF is the initial net address until the device sets its own.
    /// </summary>
    protected int _NetAddress = 0xFF;
    public TimeSpan _call_time = TimeSpan.Zero;
    public TimeSpan _call_enable_interval = TimeSpan.Zero;
    public TimeSpan _call_period = TimeSpan.Zero;
    /// <summary>
    /// Initial number of call attempts.
    /// </summary>
    public int _call_try_cnt = 5;            
    public bool _object_connected = false;
    public bool _ready_for_disconnect = false;
    public bool _can_disconnect = false;
    public Status _Status = Status.UNKNOWN;

    public BasicDevice(IElementOptions options, MainDriver driver, IItemCallback callback, IServices Services) 
                      : base( options, driver, callback, Services )
		{
			// A device is its own group, so AddChild on it goes to its own overrides.
			_device = this;  // Без этого не работает, когда в группе указывается драйвер, а не каждая переменная
		}

    // Добавление атрибутов на основе типа или имени измерений
    public virtual void AddAttributesForUnitTypeOrName(ItemAttributes iAttr, bool IsUnitType)
    {
    }

    // Считывание параметра (в OPCValue) по атрибутам
    public virtual OpcValue GetOpcValueByItemAttributes(ItemAttributes iAttr, string Kind)
    {
      // The base returns null; derived devices supply real values and callers must handle null
      // from the base.
      return null;
    }

    // Считывание параметра (в OPCValue) по переменной (item)
    public virtual OpcValue GetOpcValueByItem(DriverItem item)
    {
      return null;
    }

    public virtual IDriverElement CreateVariableItem(IElementOptions options, IItemCallback callback)
    {
      return null;
    }

    // Проверка создаваемой переменной
    public virtual void ValidateDevCommSettings(IElementOptions options)
    {
    }

    // Необходимо для работы DateTime драйвера. 
    // Заполнение структуры, отвечающей за хранение параметра
    public virtual ItemAttributes SetItemAttributes( DriverItem item )
    {
      return null;      
    }

    // Инициация коннекта (вызывается при создании каждой переменной).
    // Нужен, чтобы обеспечить создание объекта определенного класса на основе настроек настроек DeviceCommSettings,
    // для устройств, созданных в драйвере
    public virtual int GetConnect()
    {
      return 0;
    }
    public virtual int WorkLoop()
    {
      return 0;
    }
    public virtual int Read(DriverItem item)
    {
  	  return 0;
    }

    public virtual void ChangeSubscribeInterval(DriverItem item, TimeSpan interval)
    {
    }

    public virtual int Read(DriverItem item, DateTime startTime, DateTime endTime, IHistorianReadAnswer reading, IHistoricAdviseAnswer advise_answer)
    {
  	  return 0;
    }
    public virtual int RemoveItemFromArchRead(DriverItem item)
    {
  	  // The base reports 1 from this call and does nothing else.
  	  return 1;
    }

    public void SetServices(IServices serv)
    {
      _Services = serv;
    }

    public void CheckForAllGroupKinds(IElementOptions options)
    {
    }

  }// end of class BasicDevice
}
