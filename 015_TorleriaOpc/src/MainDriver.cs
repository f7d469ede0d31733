using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using InSAT.MasterOpc.Common;
using Torleria.Service;
using Torleria.Opc.Vkt7;
using InSAT.OPC;

namespace Torleria.Opc
{
	///<summary>
	/// Корневой класс драйвера
	///</summary>
	internal class MainDriver : IDriver
	{
    public enum ProgTypes
    {
      GarravioOpcVkt5 = 0,
      GarravioOpcVkt7,
      GarravioOpcSK204,
      GarravioOpcSK321
    }
    /// <summary>
    /// Demo limit: more than 10 variables over all devices stops Start.
    /// </summary>
    private const long _FreeVarsEnable = 10;

    // Функция проверки ключа
    [DllImport("MasterOpc.Serverkey.dll")]
    public static extern unsafe int UncryptFromFile(string path, uint* p_read_code, uint* p_id, int prog_type);

		// Массив, в котором хранятся массивы устройств с одинаковыми настройками канала связи
		private SameCommDeviceArray _SameCommDevArray = new SameCommDeviceArray();
    // Массив групп считывания; каждый из них определяет свой поток и использует массив _SameCommDevArray[]
    private ArrayList _MultyDevicesReader = new ArrayList();
    // Массив устройств, заполняемый процедурой Advise() 
		private DeviceArray _deviceElements = new DeviceArray();

    private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

    private IServices _Services = null;
    public MainDriver(IServices Services)
		{
		  _Services = Services;
    }

    // Запуск потоков
    // По Commname каждого Device'а создаем DeviceArray
    // и запускаем поток, который циклически по каждому этому Device'у вызывает процедуры WorkLoop, Init и т.д.
    // Все потоки созданы так, чтобы у них было время для конфигурирования переменных
    private void StartThreadsByCommPort()
    {
      // Must run before sorting, which reads _DevCommSettings[0] of every device and needs at
      // least one device.
      ValidateCommPortsForDevices();
      SortDevicesByCommPort();  

      //Если число переменных конфигураторе такое, что его больше N - вызываем пользовательское исключение
      long local_count_of_vars = 0;
      for (int i = 0; i < _deviceElements.GetCount(); i++)
      {
        // The cast assumes every top-level element is a Vkt7Device, which AddChild ensures.
        Vkt7Device dev = (Vkt7Device)_deviceElements.GetAt(i);
        local_count_of_vars += dev._attributesArrayAll.GetCount();
      }

      // The count is the sum of _attributesArrayAll over all devices; e.g. 4 + 7 = 11 is over 10
      // and throws.
      if (local_count_of_vars > _FreeVarsEnable)
      {
        throw new UserException(string.Format("Превышено число разрешенных переменных для демо-версии! Разрешено {0}, создано {1}!", _FreeVarsEnable, local_count_of_vars), _Services );
      }

      for (int i = 0; i < _SameCommDevArray.GetCount(); i++)
      {
        // Thread names count from 1: md.MainThread(1), md.MainThread(2) and so on.
        string Name = string.Format("md.MainThread({0:d})", i + 1);
        MultyDevicesReader ThreadHolder = new MultyDevicesReader(_SameCommDevArray.GetAt(i), Name, _Services);
        // Blocks the caller 3 s for each port group, so start time grows with the number of ports.
        System.Threading.Thread.Sleep(3000);   // Чтобы обойти тех, кто мне не верит ( Наладчик оборудования)

        _MultyDevicesReader.Add(ThreadHolder);
      }
    }

    // Проверка драйвера, у которого нет ни одного устройства
    private void ValidateCommPortsForDevices()
    {
      // Проверка создания переменных типа Vkt7Device 
      if (_deviceElements.GetCount() < 1)
      {
        throw new UserException(string.Format("Не создано ни одной переменной типа 'Устройство'!"), _Services );
      }

      // Проверка, что у созданных переменных типа Device созданы дочерние переменные типа DeviceComSettings
      for (int i = 0; i < _deviceElements.GetCount(); i++)
      {
        BasicDevice device = _deviceElements.GetAt(i);
        if (device != null)
        {
          // Only the first settings entry is used later, but at least one must exist.
          if (device._DevCommSettings.Count < 1)
            throw new UserException(string.Format("Не создано ни одной переменной типа 'Канал связи' для переменной 'Устройство'!"), _Services );
        }
      }
    }

    // Разделение Device'ов по Commname
    // На выходе получаем SameCommDevArray, состоящий из нескольких массивов DeviceArray, имеющих одинаковые CommName
    private void SortDevicesByCommPort()
    {
      int i = 0;

       // Очищаем двойной массив
      _SameCommDevArray.Clear();

      // Создаем массив со всеми Device'ами
      DeviceArray devArrayPerCommPort = new DeviceArray();
      for (i = 0; i < _deviceElements.GetCount(); i++)
      {
        devArrayPerCommPort.Add(_deviceElements.GetAt(i));
      }

      do
      {
        // Item 0 is always the seed; the loop removes it in both branches, so the outer loop ends.
        BasicDevice dev = devArrayPerCommPort.GetAt(0);
        DeviceCommSettings DeviceSettings = (DeviceCommSettings)dev._DevCommSettings[0];
                
        DeviceArray devArray = new DeviceArray();

        // Проверка IP-порта
        if (DeviceSettings._ConnectType == DeviceCommSettings.TConnectTypes.IPNetwork)
        {
          devArray.Add(dev);
          _SameCommDevArray.Add(devArray);
          devArrayPerCommPort.Remove(dev);
          // In a do-while, continue jumps to the condition, so the loop exits once the list is
          // empty.
          continue;
        }

        // Ищем по Commname в массиве всех Device'ов
        for (i = 0; i < devArrayPerCommPort.GetCount(); i++)
        {
          // Проверка COM-порта
          BasicDevice device = devArrayPerCommPort.GetAt(i);
          DeviceCommSettings DeviceSettings_i = (DeviceCommSettings)device._DevCommSettings[0];
          // Serial and modem devices group by port name alone; network devices are never grouped.
          if (DeviceSettings_i._CommName == DeviceSettings._CommName && DeviceSettings_i._ConnectType != DeviceCommSettings.TConnectTypes.IPNetwork)
          {
            // Нашли такой же - добавляем в DeviceArray
            devArray.Add(device);
          }
        }

        // Если найдено несколько, сохраняем в отдельный DeviceArray
        if (devArray.GetCount() > 0)
          _SameCommDevArray.Add(devArray);
        
        // Удляем найденные Device'ы из массива всех Device'ов
        int j = 0;
        do
        {
          // Проверка COM-порта
          BasicDevice device = devArrayPerCommPort.GetAt(j);
          DeviceCommSettings DeviceSettings_i = (DeviceCommSettings)device._DevCommSettings[0];
          if (DeviceSettings_i._CommName == DeviceSettings._CommName && DeviceSettings_i._ConnectType != DeviceCommSettings.TConnectTypes.IPNetwork)
          {
            // Нашли такой же - удаляем из массива всех устройств
            devArrayPerCommPort.Remove(device);
            // Removing shifts the items down, so the scan starts again at 0 to miss none.
            j = 0;     // Снова начинаем просмотр массива всех устройств
          }
          else
            j++;
        } while (devArrayPerCommPort.GetCount() > 0 && devArrayPerCommPort.GetCount() > j);

      } while (devArrayPerCommPort.GetCount() > 0);     // В начале все устройства, в конце - ни одного устройства 
    }

    //
    ///<summary>
    /// Передает тик таймера всем устройствам драйвера
    ///</summary>
    //
    private void OnTimer(Object sender, EventArgs e)
    {
      for (int i = 0; i < _deviceElements.GetCount(); i++)
      {
        _deviceElements.GetAt(i).OnTimer();
      }
    }

    public void Start()
    {
      StartThreadsByCommPort();

      _timer.Tick += new EventHandler(OnTimer);
      // Ticks every 100 ms on the UI message loop, so ticks need a running message pump.
      _timer.Interval = 100;
      _timer.Enabled = true;
    }

    public void Stop()
    {
      // Readers are stopped before the timer so no tick runs against stopped readers.
      for (int i = 0; i < _MultyDevicesReader.Count; i++)
      {
        ((MultyDevicesReader)_MultyDevicesReader[i]).StopAll();
      }

      _timer.Enabled = false;
      _timer.Tick -= new EventHandler(OnTimer);
    }

    // Создание переменных верхнего уровня
    public IDriverElement AddChild(IElementOptions options, IItemCallback callback)
    {
      IDriverElement element = null;

      switch (options.Kind)
      {
        case KindDevices.KindDevice:
          //Создаем Устройство
          element = new Vkt7Device(options, this, callback, _Services);
          break;
        default:
          break;
      }
      if (element == null)
      {
        throw new UserException(string.Format("Несоответствие категорий! На верхнем уровне возможно создание только переменных типа 'Устройство'!"), _Services );
      }
      else
      {
        // Only top-level devices are kept; their children are tracked by the groups.
        _deviceElements.Add((BasicDevice)element);
      }
      return element;
    }

    public void RemoveChild(IDriverElement element)
    {
      // The cast throws for an element that is not a BasicDevice.
      _deviceElements.Remove((BasicDevice)element);
    }
    
    public void Dispose()
    {
      // Stop runs only if started, so the Tick handler is detached at most once.
      if (_timer.Enabled)
      {
        Stop();
      }
      _timer.Dispose();
    }
	}// end of MainDriver
}
