/*
 * Holds one device's communication channel settings and the lists that group devices for polling:
 * a DeviceArray is a list of BasicDevice objects, and a SameCommDeviceArray is a list of such
 * DeviceArrays. Both lists wrap an untyped ArrayList, so GetAt casts on the way out. Before
 * casting, GetAt checks the index and throws ArgumentOutOfRangeException for a negative position
 * or one at or past the count.
 */
using System;

namespace Torleria.Opc
{
	/// Класс, хранящий параметры интерфейса
	internal class DeviceCommSettings
	{
		public string _ConnectType;
		public string _CommName;
		public int _BaudRate;
    public string _InitStr;
    public string _DialMode;
    public string _PhoneNumber;
    public string _InterfaceType = "";
    public int _NetAddress = 0;
    public int _AdapterAddress = 0;
    public int _ConnectTout;
    public int _HardwareTout = 0;
    public string _IPAddress;
    public int _IPPort;

    /// <summary>
    /// Connect type, dial mode and interface type are compared to these constants by plain string
    /// equality, so a setting must match the text exactly, as the IPNetwork check in the
    /// constructor requires.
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

    public class TInterfaceType
    {
      public const string Rs232 = "RS-232";
      public const string Rs485_1 = "RS-485 однобайтный";
      public const string Rs485_2 = "RS-485 двухбайтный";
    }

    // Конструктор по умолчанию
    public DeviceCommSettings()
    {
      // The defaults describe a direct link on COM1 at 9600 baud; since the type is Direct, the
      // placeholder IP address is not reversed, and _HardwareTout keeps its field initializer of
      // 0.
      _ConnectType = TConnectTypes.Direct;
      _CommName = "COM1";
      _BaudRate = 9600;
      _InitStr = "ATZ";
      _DialMode = TDialMode.Impulse;
      _PhoneNumber = "1234567890";
      _InterfaceType = TInterfaceType.Rs232;
      _NetAddress = 0;
      _AdapterAddress = 0;
      _ConnectTout = 15;
      _IPAddress = "000.000.000.000";
      _IPPort = 0;
    }

    // Конструктор
    public DeviceCommSettings(string ConnectType, string CommName, int BaudRate, string InitStr, string DialMode, string PhoneNumber,
                              string InterfaceType, int NetAddress, int AdapterAddress, int ConnectTout, int HardwareTout, string IPAddress, int IPPort)
    {
      _ConnectType = ConnectType;
      _CommName = CommName;
      _BaudRate = BaudRate;
      _InitStr = InitStr;
      _DialMode = DialMode;
      _PhoneNumber = PhoneNumber;
      _InterfaceType = InterfaceType;
      _NetAddress = NetAddress;
      _AdapterAddress = AdapterAddress;
      _ConnectTout = ConnectTout;
      _HardwareTout = HardwareTout;
      _IPAddress = IPAddress;
      _IPPort = IPPort;

      // Переворачиваем IP-адрес, т.к. в ДП неправильное обращение к элементам адреса
      if (_ConnectType == TConnectTypes.IPNetwork)
        _IPAddress = ReverseIpAddress(_IPAddress);
    }

    private string ReverseIpAddress(string ip)
    {
      string[] IpElement = new string[4];
      int i, j;
      for (i = 0; i < 4; i++)
      {
        if (i != 3)
        {
          // With fewer than three dots IndexOf returns -1 and Substring throws
          // ArgumentOutOfRangeException, so a malformed address makes the constructor fail.
          j = ip.IndexOf(".", 0);
          IpElement[i] = ip.Substring(0, j);
          ip = ip.Remove(0, j + 1);
        }
        else
          IpElement[i] = ip;
      }

      string IpAddress = IpElement[3] + "." + IpElement[2] + "." + IpElement[1] + "." + IpElement[0];
      return (IpAddress);
    }
	}
	

	/// Класс, хранящий используемые устройства
	internal class DeviceArray
	{
		private System.Collections.ArrayList _devArray = new System.Collections.ArrayList();

		public DeviceArray()
		{
		}
		public void Add(BasicDevice device)
		{
			_devArray.Add(device);
		}
		public BasicDevice GetAt(int pos)
		{
			if (pos >= _devArray.Count || pos < 0)
				throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
			return (BasicDevice)(_devArray[pos]);
		}
		public int GetCount()
		{
			return _devArray.Count;
		}
		public void Remove(BasicDevice d)
		{
			// Removes only the first matching entry and does nothing when the device is not in the
			// list.
			_devArray.Remove(d);
		}
		public void Clear()
		{
			_devArray.Clear();
		}
	}//end of DeviceArray
	

	/// Класс, хранящий массивы устройств, каждый из которых использует одинаковый порт
	internal class SameCommDeviceArray
	{
		private System.Collections.ArrayList _devSameCommArray = new System.Collections.ArrayList();

		public SameCommDeviceArray()
		{
		}

		public void Add(DeviceArray devArray)
		{
			_devSameCommArray.Add(devArray);
		}
		public DeviceArray GetAt(int pos)
		{
			if (pos >= _devSameCommArray.Count || pos < 0)
				throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
			return (DeviceArray)(_devSameCommArray[pos]);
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
	}//end of SameCommDeviceArray
}
