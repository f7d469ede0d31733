/*
 * Top-level driver: it accepts only 'Device' children and keeps them in _deviceElements. Start
 * checks that every device has a comm channel and groups devices that share a serial port, with
 * each IP device alone in its group. It then enforces the total-variable limit and creates one
 * MultyDevicesReader thread per group. After that, a 100 ms WinForms timer forwards ticks to every
 * device. Stop stops each reader and detaches the timer, and Dispose calls Stop only while the
 * timer runs.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using InSAT.OPC;
using InSAT.MasterOpc.Common;
using Torleria.Opc.Pyramid;

namespace Torleria.Opc
{
	internal class MainDriver: IDriver
	{
        public enum ProgTypes {GarravioOpcVkt5, GarravioOpcVkt7, GarravioOpcSK204, GarravioOpcSK321, TorleriaOpcPyramid};
        /// <summary>
        /// Start throws when the items of all devices together exceed this count; exactly 10 is
        /// still allowed.
        /// </summary>
        private const long _FreeVarsEnable= 10; //{Защита демо}

		//Services this class is going to use
        private IServices _Services = null;

        /// <summary>
        /// One DeviceArray per group: all non-IP devices with the same port name form one group,
        /// and each IP device forms its own. SortDevicesByCommPort rebuilds it.
        /// </summary>
        private SameCommDeviceArray _SameCommDevArray = new SameCommDeviceArray();
        /// <summary>
        /// One reader per group, kept so that Stop can reach every thread.
        /// </summary>
        private ArrayList _MultyDevicesReaders = new ArrayList();
        /// <summary>
        /// A WinForms timer raises Tick through the message loop of the thread that owns it, not on
        /// a pool thread.
        /// </summary>
        private Timer _timer = new Timer();

        private DeviceArray _deviceElements = new DeviceArray();

        public MainDriver(IServices Services)
		{
			_Services = Services;
		}

        #region start//stop thread

        /// <summary>
        /// Validation must come first, because sorting dereferences each device's _commSettings.
        /// Readers are created last because their constructors start threads at once.
        /// </summary>
        private void StartThreadsByCommPort()
        {
            ValidateCommPortsForDevices();
            SortDevicesByCommPort();

            //Защита демо от большого числа переменных
            //{Защита демо}
            long allVars = 0;
            for (int i = 0; i < _deviceElements.GetCount(); i++)
            {
                PyramidDevice dev = (PyramidDevice)_deviceElements.GetAt(i);
                allVars += dev._attributesArrayAll.GetCount();
            }
            // Example: two devices with 6 and 5 items give 11, which is above 10, so Start throws
            // before any reader thread exists.
            if (allVars > _FreeVarsEnable)
                throw new UserException(String.Format("Превышено число разрешенных переменных для демо-версии! Разрешено {0}, создано {1}!", _FreeVarsEnable, allVars), _Services);
            //{Защита демо}

            for(int i = 0; i < _SameCommDevArray.GetCount(); i++)
            {
                // Thread names are 1-based: group 0 runs as md.MainThread(1).
                string threadName = String.Format("md.MainThread({0:d})", i + 1);
                MultyDevicesReader reader = new MultyDevicesReader(_SameCommDevArray.GetAt(i), threadName, _Services);
                _MultyDevicesReaders.Add(reader);
            }
        }

        //Проверяем, что для каждого устройства определен канал связи
        private void ValidateCommPortsForDevices()
        {
            // Starting with no devices at all is an error.
            if (_deviceElements.GetCount() < 1)
            {
                string strError = String.Format("Не создано ни одной переменной типа 'Устройство'!");
                throw new UserException(strError, _Services);
            }

            for(int i = 0; i < _deviceElements.GetCount(); i++)
            {
                BasicDevice device = _deviceElements.GetAt(i);

                // Null entries are skipped, but any real device without a comm channel stops
                // Start.
                if (device != null)
                {
                    if (device._commSettings == null)
                    {
                        string strError = String.Format("Для переменной 'Устройство' должна быть создана одна переменной типа 'Канал связи' !");
                        throw new UserException(strError, _Services);
                    }
                }
            }
        }

        //Создаем группы устройств с одинаковыми параметрами связи (по имени порта)
        private void SortDevicesByCommPort()
        {
            int i = 0;
            _SameCommDevArray.Clear();

            // Groups are built from a copy, so removing devices while grouping leaves
            // _deviceElements intact.
            DeviceArray TmpDevices = new DeviceArray();
            while ( i < _deviceElements.GetCount())
            {
                TmpDevices.Add(_deviceElements.GetAt(i));
                i++;
            }

            // Example: A(COM1), B(IP), C(COM1), D(COM2) give the groups {A,C}, {B}, {D}, taken in
            // that order from the first remaining device.
            while (TmpDevices.GetCount() > 0)
            {
                BasicDevice device = TmpDevices.GetAt(0);
                DeviceCommSettings commSetting = device._commSettings;

                DeviceArray sameCommDevices = new DeviceArray();
                // The connection type is matched as an exact string.
                if (commSetting._ConnectType == "IP network")
                {
                    sameCommDevices.Add(device);
                    _SameCommDevArray.Add(sameCommDevices);
                    TmpDevices.Remove(device);
                }
                else
                {
                    i = 0;
                    while (i < TmpDevices.GetCount())
                    {
                        BasicDevice TmpDevice = TmpDevices.GetAt(i);
                        DeviceCommSettings TmpCommSettings = TmpDevice._commSettings;
                        if (TmpCommSettings._CommName == commSetting._CommName && TmpCommSettings._ConnectType != "IP network")
                        {
                            sameCommDevices.Add(TmpDevice);
                        }
                        i++;
                    }

                    // The first device always matches itself, so every non-IP pass adds a group.
                    if (sameCommDevices.GetCount() > 0)
                        _SameCommDevArray.Add(sameCommDevices);

                    i = 0;
                    do
                    {
                        BasicDevice TmpDevice = TmpDevices.GetAt(i);
                        DeviceCommSettings TmpCommSettings = TmpDevice._commSettings;
                        if (TmpCommSettings._CommName == commSetting._CommName && TmpCommSettings._ConnectType != "IP network")
                        {
                            TmpDevices.Remove(TmpDevice);
                            // Removal shifts the remaining items, so the scan restarts from index
                            // 0 after each removal. The loop ends when the list is empty or i
                            // passes its end.
                            i = 0;
                        }
                        else
                        {
                            i++;
                        }
                    } while (TmpDevices.GetCount() > 0 && TmpDevices.GetCount() > i);
                }

            } //while (TmpDevices.GetCount() > 0)
        }
        #endregion

        #region IDriver Members

		/// <summary>
		/// Processes external time event
		/// </summary>
		private void OnTimer( object sender, EventArgs e )
		{
            //Проверяем, не пришло ли время опросить устройства
            for (int i = 0; i < _deviceElements.GetCount(); i++)
				_deviceElements.GetAt(i).OnTimer();
		}

		/// <summary>
		/// External function to start driver execution
		/// </summary>
		public void Start()
		{
            // Validation, the variable limit or reader creation can throw here, in which case the
            // timer is never attached.
            StartThreadsByCommPort();

            //Запускаем таймер
            _timer.Tick += new EventHandler(OnTimer);
            _timer.Interval = 100;
            _timer.Enabled = true;
        }

		/// <summary>
		/// External function to stop driver execution
		/// </summary>
		public void Stop()
		{
            //Завершаем работу потока опросов устройств
            for (int i = 0; i < _MultyDevicesReaders.Count; i++)
            {
                MultyDevicesReader reader = (MultyDevicesReader)_MultyDevicesReaders[i];
                reader.StopAll();
            }

            //Выключим таймер
            _timer.Enabled = false;
            // Delegates compare by target and method, so this new instance detaches the handler
            // added in Start, and a later Start does not subscribe it twice.
            _timer.Tick -= new EventHandler(OnTimer);

		}

		/// <summary>
		/// Adds new child for the driver element
		/// </summary>
		public IDriverElement AddChild( IElementOptions options, IItemCallback callback )
		{
			IDriverElement addedElement = null;
            //Проверяю Category
            IProperty prop = null;
            prop = options.Properties.Find("Category");
            // Category decides the element type; without it, the element is rejected below.
            string category = (prop != null) ? (string)prop.Value : null;
            if (prop != null)
			{
                string deviceName = "";
                prop = options.Properties.Find("DeviceName");
                if (prop != null)
                {
                    deviceName = (string)prop.Value;
                }

                // Only the exact category "Device" creates an element; every other category falls
                // through to the error.
                if (category == "Device")
                {
                    addedElement = new PyramidDevice(options, this, callback, _Services, deviceName);
                }
			}

            //Разрешим создание только устройства
            if (addedElement == null)
            {
                string strError = String.Format("Несоответствие категорий! На верхнем уровне возможно создание только переменных типа 'Устройство'!");
                throw new UserException(strError, _Services);
            }

            // Grouping happens only in Start, so a device added after Start gets no reader thread,
            // though it still receives timer ticks.
            _deviceElements.Add((BasicDevice)addedElement);
			
            return addedElement;
        }

		/// <summary>
		/// Removes a child
		/// </summary>
		public void RemoveChild( IDriverElement element )
		{
			_deviceElements.Remove((BasicDevice)element);
		}

		/// <summary>
		/// Disposes driver object
		/// </summary>
		public void Dispose()
		{
            // Stop runs only while the timer is enabled, so disposing after an explicit Stop does
            // not stop the readers a second time.
            if (_timer.Enabled)
                this.Stop();
			_timer.Dispose();
            return;        
        }

		#endregion
	}
}
