/*
 * Builds the driver's element tree and the device bookkeeping around it. DriverElement keeps the
 * driver, options and callback that every element shares, and gives empty defaults for timer ticks
 * and child handling. Group holds children that its device creates and checks, and passes timer
 * ticks down to them. BasicDevice is a Group that acts as its own device and offers virtual hooks
 * for connecting, polling, reading and writing; until overridden they return null or 0.
 * DeviceCommSettings carries one device's connection parameters with attributes for property
 * display, and DeviceArray and SameCommDeviceArray are bounds-checked lists, the second holding
 * lists of the first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using InSAT.MasterOpc.Common;
using InSAT.OPC;
using Torleria.Opc.Pyramid;

namespace Torleria.Opc
{
	// Базовый класс, от которого наследуются все элементы карты переменных
	class DriverElement : IDriverElement
	{
		/// <summary>
		/// Public fields so derived elements and devices can reach the driver, this element's
		/// options and the callback the host passed with it.
		/// </summary>
		public MainDriver _driver;
        public IElementOptions _options;
        public IItemCallback _callback;

		public DriverElement(IElementOptions options, MainDriver driver, IItemCallback callback)
		{
			this._driver   = driver;
            this._options  = options;
            this._callback = callback; 
		}

        // Обработка события таймера. Вызывается драйвером после каждой операции.
        // Переопределении в потомках
        public virtual void OnTimer()
        {}


        /// <summary>
        /// Default for leaf elements: no child is created and null is returned; Group overrides
        /// this.
        /// </summary>
        public virtual IDriverElement AddChild(IElementOptions options, IItemCallback callback)
        {
            return null;
        }
        public virtual void RemoveChild(IDriverElement element)
        {}
    }
    // Класс Группы
    class Group : DriverElement
    {
        /// <summary>
        /// Device that builds and checks this group's children; AddChild dereferences it, so it
        /// must be set before any child is added.
        /// </summary>
        public BasicDevice _device = null;
        public IServices _Services = null;
        /// <summary>
        /// Children in the order they were added; OnTimer walks them in that order.
        /// </summary>
        private ArrayList _driverItems = new ArrayList();


        public Group(IElementOptions options, MainDriver driver, IItemCallback callback, IServices Services)
            : base(options, driver, callback)
        {
            this._Services = Services;

            this._driver = driver;
            this._options = options;
            this._callback = callback; 
        }

        /// <summary>
        /// Constructor for groups that belong to a device; device must not be null, because it is
        /// dereferenced at once.
        /// </summary>
        public Group(IElementOptions options, MainDriver driver, IItemCallback callback, BasicDevice device, IServices Service)
            : base(options, driver, callback)
        {
            this._Services = Service;
            this._driver = driver;
            this._options = options;
            this._callback = callback; 
            this._device = device;
            this._device.CheckForAllGroupKinds(options);

        }

        public override void OnTimer()
        {
            // Each child is cast to DriverElement, so a child of any other IDriverElement type
            // makes the loop throw InvalidCastException. Nested groups forward the tick to their
            // own children, so one call reaches the whole subtree.
            foreach (DriverElement item in _driverItems)
            {
                item.OnTimer();
            }
        }

        public override IDriverElement AddChild(IElementOptions options, IItemCallback callback)
        {
                // Only the exact, case-sensitive kind "Connection" has its communication settings
                // checked, and the check runs before the item is built, so a rejected connection
                // never reaches the list.
                if (options.Kind == "Connection")
                {
                    this._device.ValidateDevCommSettings(options);
                }
                // BasicDevice's default returns null, so a device that does not override
                // CreateVariableItem rejects every child here.
                IDriverElement newItem = this._device.CreateVariableItem(options, callback);

                if (newItem == null)
                {
                    // UserException writes the message to the services logger, so _Services must
                    // be set; the rejected item is not added to the list.
                    throw new UserException(string.Format("Несоответствие категорий", ""), _Services);
                }

                this._driverItems.Add(newItem);
                return newItem;
        }
    }
    class BasicDevice : Group
    {
        /// <summary>
        /// State of a device in the polling cycle; a new device starts as UNKNOWN.
        /// </summary>
        public enum Status
        {
            UNKNOWN = 0,
            WORK = 1,
            SKIP = 2
        };

        public DeviceCommSettings _commSettings = null;
        /// <summary>
        /// Starts at 255 and is kept apart from the byte network address in DeviceCommSettings.
        /// </summary>
        protected int _NetAddress = 255;

        public int _connectionStatus = 0;
        public BasicDevice.Status _Status = Status.UNKNOWN;

        public BasicDevice(IElementOptions options, MainDriver driver, IItemCallback callback, IServices Services)
            : base(options, driver, callback, Services)
        {
            // A device is its own device, so AddChild on a device calls the device's own
            // CreateVariableItem and ValidateDevCommSettings.
            _device = this;
        }

        /// <summary>
        /// This and the hooks below are defaults for subclasses to replace: null for objects and 0
        /// for status codes.
        /// </summary>
        public virtual OpcValue GetOpcValueByItem(DriverItem item)
        {
            return null;
        }

        public virtual IDriverElement CreateVariableItem(IElementOptions options, IItemCallback callback)
        {
            return null;
        }

        public virtual void ValidateDevCommSettings(IElementOptions options)
        {
        }

        public virtual ItemAttributes SetItemAttributes(DriverItem item)
        {
            return null;
        }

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
        { }

        public virtual int Read(DriverItem item, DateTime startTime, DateTime endTime, 
            InSAT.MasterOpc.Common.IHistorianReadAnswer reading)
        {
            return 0;
        }

        public virtual int Write(DriverItem item, object value)
        {
            return 0;
        }

        /// <summary>
        /// Replaces the services object used for logging and by UserException.
        /// </summary>
        public void SetServices(IServices serv)
        {
            this._Services = serv;
        }

        public void CheckForAllGroupKinds(IElementOptions options)
        {
        }
    }
    // Класс описывает свойства соединения - COM-порт, скорость
    class DeviceCommSettings
    {
        /// <summary>
        /// The DataExchange text states that variables share a communication session when
        /// connection type, COM port or IP port, and speed are all equal.
        /// </summary>
        [Description("Тип соединения"),
            TypeConverter(typeof(TConnectType)),
            DataExchange(DataUsage.InOut, 1, 0, 0xff, 0, 0x7fffffff,
            "Принайлежность переменной к разным коминикационным сессиям определяется комбинацией параметров \" Тип соединения\", \"COM-порт\"/ \"IP-потр\", \"Скорость\"")]
        public string _ConnectType;

        [Description("COM-порт"),
        TypeConverter(typeof(TCommName))]
        public string _CommName;

        [Description("Скорость"),
        TypeConverter(typeof(TSpeedType))]
        public int _BaudRate;

        [Description("Строка инициализации модема"),
        DataExchange(DataUsage.InOut, "Начальное значение строки инициализации модема; Изменив значение в данном поле, нажмите [Ввод], чтобы оно вступило в силу",
        "ATZ", 0, 0, 0x7fffffff, ""),
        ReadOnly(false)
        ]
        public string _InitStr;

        [Description("Номер телефона"),
        DataExchange(DataUsage.InOut, "Номер телефона удаленного прибора; для удобства отладки устройств используется номер 1234567890, однако реальный номер набирается через 1-й гудок; Изменив значение в данном поле, нажмите [Ввод], чтобы оно вступило в силу",
        "1234567890", 0, 0, 0x7fffffff, ""),
        ReadOnly(false)]
        public string _PhoneNumber;

        [Description("Тип дозвона"),
        TypeConverter(typeof(TDialMode))]
        public string _DialMode;

        public int _ConnectTout;

        // Сетевой адрес нужен полюбому...   
        [Description("Сетевой адрес")]
        public byte _NetAddress;

        [Description("IP-адрес"),
        DataExchange(DataUsage.InOut, "IP-адресс удаленного устройства",
        "000.000.000.000", 0, 0, 0x7fffffff, ""),
        ReadOnly(false)]
        public string _IPAddress;

        [Description("IP-порт"),
        DataExchange(DataUsage.InOut, "IP-порт удаленного устройства, подключенного к Ethernet-порту приборного компьютера",
        0, 0, 0xff, 0, 0x7fffffff, ""),
        ReadOnly(false)]
        public int _IPPort;

        public DeviceCommSettings()
        {
            // Same text as TConnectTypes.Direct; with COM1 at 9600 the defaults describe a direct
            // serial link.
            this._ConnectType = "Непосредственное";
            this._CommName    = "COM1";
            this._BaudRate    = 9600;
            this._InitStr     = "ATZ";
            // Same text as TDialMode.Tone.
            this._DialMode    = "Тональный";
            this._PhoneNumber = "1234567890";
            this._NetAddress  = 0;
            this._ConnectTout = 15;
            this._IPAddress   = "000.000.000.000"; 
            this._IPPort      = 0;
        }

        /// <summary>
        /// Copies each argument as given, without checking it against the constant lists below.
        /// </summary>
        public DeviceCommSettings(string ConnectType, string CommName, int BaudRate,
            string InitStr, string DialMode, string PhoneNumber,
            int NetAddress, int ConnectTout, string IPAddress, int IPPort)
        {
            this._ConnectType = ConnectType;
            this._CommName = CommName;
            this._BaudRate = BaudRate;
            this._InitStr = InitStr;
            this._DialMode = DialMode;
            this._PhoneNumber = PhoneNumber;
            // The cast keeps only the low eight bits: 300 becomes 44 and -1 becomes 255.
            this._NetAddress = (byte)NetAddress;
            this._ConnectTout = ConnectTout;
            this._IPAddress = IPAddress; 
            this._IPPort = IPPort;
        }

        /// <summary>
        /// String values that _ConnectType and _DialMode are meant to hold; comparisons with them
        /// are exact and case-sensitive.
        /// </summary>
        public class TConnectTypes
        {
            public const string Direct = "Непосредственное";
            public const string Modem = "Модемное";
            public const string IPNetwork = "IP network";
        }
        public class TDialMode
        {
            public const string Impulse = "Импульсный";
            public const string Tone = "Тональный";
        }
    }
    class DeviceArray
    {
        /// <summary>
        /// Holds BasicDevice objects; GetAt casts each entry back.
        /// </summary>
        private ArrayList _devArray = new ArrayList();

        public DeviceArray()
        { }

        /// <summary>
        /// Duplicates are allowed; the same device can be added twice.
        /// </summary>
        public void Add(BasicDevice device)
        {
            _devArray.Add(device);
        }

        public BasicDevice GetAt(int pos)
        {
            // Valid positions run from 0 to Count - 1; with 3 devices, pos 3 or -1 throws.
            if (pos >= this._devArray.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            return (BasicDevice)_devArray[pos];
        }

        public int GetCount()
        {
            return _devArray.Count;
        }

        public void Remove(BasicDevice d)
        {
            // Removes only the first matching entry; a device not in the list leaves it unchanged.
            _devArray.Remove(d);
        }

        public void Clear()
        {
            _devArray.Clear();
        }
    }
    class SameCommDeviceArray
    {
        /// <summary>
        /// Each entry is a DeviceArray, one set of devices kept together.
        /// </summary>
        private ArrayList _devSameCommArray = new ArrayList();

        public SameCommDeviceArray()
        {
        }

        public void Add(DeviceArray devArray)
        {
            _devSameCommArray.Add(devArray);
        }

        public DeviceArray GetAt(int pos)
        {
            if (pos >= this._devSameCommArray.Count || pos < 0)
            {
                // Same bounds rule as DeviceArray.GetAt.
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            return (DeviceArray)_devSameCommArray[pos];
        }

        public int GetCount()
        {
            return _devSameCommArray.Count;
        }

        public void Remove(DeviceArray d)
        {
            _devSameCommArray.Remove(d); 
        }

        public void Clear()
        {
            _devSameCommArray.Clear();
        }
    }
}
