// Stands in for the Pyramid meter module (the ActiveX control PYRAMIDMODULELib.CPyramidHelper, not
// in the repository) and for the meters on its line. The meters are a small meter data file, named
// by the environment variable PYRAMID_METER_FILE, read when a line is opened and again whenever the
// file changes:
//   <PyramidMeters>
//     <Meter address="1" type="2" version="Pyramida-2.0">
//       <Item id="102" type="float" value="220.5" />                 a value of the named type
//       <Item id="103" type="uint" index="1" values="10 20 30" />   a list: its index and values
//       <Item id="104" status="-1" />                                status: 0..10, -1 absent, -2 fatal
//     </Meter>
//   </PyramidMeters>
// A meter absent from the file does not answer; an item absent from its meter has no description (3).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using DeviceModules;

namespace PYRAMIDMODULELib
{
	[Guid("1346382b-77c0-4912-98c8-6ba803f69443"), ComSourceInterfaces(typeof(_ICPyramidHelperEvents))]
	public class CPyramidHelperClass : ICPyramidHelper
	{
		const int RET_OK = 0, RET_DEV_NOT_FOUND = -1, RET_FATAL_ERROR = -2, NO_DESCR_IN_TABLE = 3;

		string _pyramidPath;
		MeterLine<Hashtable> _line;
		bool _ownsLine;
		int _netAddress;
		string _description;
		string _lastError = "";

		class Meter
		{
			public ushort Type;
			public string Version;
			public Hashtable Items = new Hashtable();
		}

		class Item
		{
			public int Status;
			public Type Type;
			public object Value;
			public ushort Index;
		}

		public object m_IsModemConnected
		{
			get { return _line != null && _line.Open && _line.ConnectType == 1 ? 1 : 0; }
		}

		public object LoadLibraries(object vTransportPath, object vPyramidPath)
		{
			if (!Directory.Exists((string)vPyramidPath))
				return Fail(RET_FATAL_ERROR, "Не найдена папка библиотек " + vPyramidPath);
			_pyramidPath = (string)vPyramidPath;
			return RET_OK;
		}

		public object GetHardwareConnect(object vConnectType, object vPortNum, object vBaudRate, object vInitStr, object vPhone, object vDialMode, object vOperationTout, object vReserved1, object vReserved2)
		{
			if (_pyramidPath == null)
				return Fail(RET_FATAL_ERROR, "Библиотеки не загружены");
			string file = Environment.GetEnvironmentVariable("PYRAMID_METER_FILE");
			if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
				return Fail(RET_DEV_NOT_FOUND, "Нет связи: на линии нет счётчиков (PYRAMID_METER_FILE)");
			MeterLine<Hashtable> line = new MeterLine<Hashtable>(file, Convert.ToInt32(vConnectType));
			try
			{
				Load(line);
			}
			catch (Exception e)
			{
				return Fail(RET_FATAL_ERROR, e.Message);
			}
			line.Register();
			_line = line;
			_ownsLine = true;
			return RET_OK;
		}

		public object GetPtrOnCommPort(ref object pCommPort)
		{
			if (_line == null || !_line.Open)
				return Fail(RET_FATAL_ERROR, "Линия не открыта");
			pCommPort = _line.Handle;
			return RET_OK;
		}

		public object SetPtrOnCommPort(object pCommPort)
		{
			_line = MeterLine<Hashtable>.Find(pCommPort);
			_ownsLine = false;
			return _line == null ? Fail(RET_FATAL_ERROR, "Линия не открыта") : RET_OK;
		}

		public object SetExchangeParams(object vPassword, object vNetAddress, object vRepeatTout, object vTryCnt)
		{
			_netAddress = Convert.ToInt32(vNetAddress);
			return RET_OK;
		}

		public object GetDeviceVersion(ref object pPyramidVersion, ref object pDeviceVersion)
		{
			Meter meter;
			int ret = Find(out meter);
			if (ret != RET_OK)
				return ret;
			pPyramidVersion = meter.Type;
			pDeviceVersion = meter.Version;
			return RET_OK;
		}

		public object LoadBinDescript(object vPath)
		{
			Meter meter;
			int ret = Find(out meter);
			if (ret == RET_OK)
				_description = (string)vPath;
			return ret;
		}

		public object ReadItem(object vId, ref object pvService1, ref object pvService2, ref object pvValue)
		{
			Item item;
			int ret = FindItem(vId, out item);
			if (ret != RET_OK)
				return ret;
			lock (_line)
			{
				if (item.Status < 0)
					return Fail(item.Status, string.Format("Устройство №{0} не отвечает", _netAddress));
				if (item.Value is Array)
					pvService2 = item.Index;
				pvValue = item.Value is Array ? ((Array)item.Value).Clone() : item.Value;
				return item.Status;
			}
		}

		public object WriteItem(object vId, object vService1, object vService2, object vValue)
		{
			Item item;
			int ret = FindItem(vId, out item);
			if (ret == NO_DESCR_IN_TABLE)
				return Fail(RET_FATAL_ERROR, "Нет описания параметра " + vId);
			if (ret != RET_OK)
				return ret;
			lock (_line)
			{
				if (item.Status < 0)
					return Fail(item.Status, string.Format("Устройство №{0} не отвечает", _netAddress));
				try
				{
					item.Value = Convert.ChangeType(vValue, item.Type, CultureInfo.InvariantCulture);
				}
				catch (Exception e)
				{
					return Fail(RET_FATAL_ERROR, e.Message);
				}
				item.Status = 0;
				return RET_OK;
			}
		}

		/// <summary>Nothing here blocks, so there is no exchange to break off.</summary>
		public object InterruptProcess()
		{
			return RET_OK;
		}

		public object Disconnect()
		{
			if (_line != null && _ownsLine)
				_line.Close();
			_line = null;
			return RET_OK;
		}

		public object GetLastError()
		{
			return _lastError;
		}

		int Fail(int code, string error)
		{
			_lastError = error;
			return code;
		}

		/// <summary>The meter at the exchange address on the open line, the file read again if it changed.</summary>
		int Find(out Meter meter)
		{
			meter = null;
			if (_line == null || !_line.Open)
				return Fail(RET_FATAL_ERROR, "Линия не открыта");
			lock (_line)
			{
				try
				{
					if (_line.Changed)
						Load(_line);
				}
				catch (Exception e)
				{
					return Fail(RET_FATAL_ERROR, e.Message);
				}
				meter = (Meter)_line.Meters[_netAddress];
			}
			return meter == null ? Fail(RET_DEV_NOT_FOUND, string.Format("Устройство №{0} не отвечает", _netAddress)) : RET_OK;
		}

		int FindItem(object vId, out Item item)
		{
			Meter meter = null;
			item = null;
			int ret = _description == null ? Fail(RET_FATAL_ERROR, "Описание переменных не загружено") : Find(out meter);
			if (ret != RET_OK)
				return ret;
			item = (Item)meter.Items[Convert.ToInt32(vId)];
			return item == null ? Fail(NO_DESCR_IN_TABLE, "Нет описания параметра " + vId) : RET_OK;
		}

		static void Load(MeterLine<Hashtable> line)
		{
			line.Stamp = System.IO.File.GetLastWriteTimeUtc(line.File);
			XmlDocument doc = new XmlDocument();
			doc.Load(line.File);
			line.Meters = new Hashtable();
			foreach (XmlElement m in doc.SelectNodes("/PyramidMeters/Meter"))
			{
				Meter meter = new Meter();
				meter.Type = ushort.Parse(m.GetAttribute("type"), CultureInfo.InvariantCulture);
				meter.Version = m.GetAttribute("version");
				foreach (XmlElement i in m.SelectNodes("Item"))
				{
					Item item = new Item();
					item.Status = i.HasAttribute("status") ? int.Parse(i.GetAttribute("status"), CultureInfo.InvariantCulture) : 0;
					item.Type = ValueType(i.GetAttribute("type"));
					if (i.HasAttribute("values"))
					{
						string[] texts = i.GetAttribute("values").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						Array values = Array.CreateInstance(item.Type, texts.Length);
						for (int k = 0; k < texts.Length; k++)
							values.SetValue(Convert.ChangeType(texts[k], item.Type, CultureInfo.InvariantCulture), k);
						item.Value = values;
						item.Index = i.HasAttribute("index") ? ushort.Parse(i.GetAttribute("index"), CultureInfo.InvariantCulture) : (ushort)0;
					}
					else if (i.HasAttribute("value"))
						item.Value = Convert.ChangeType(i.GetAttribute("value"), item.Type, CultureInfo.InvariantCulture);
					meter.Items[int.Parse(i.GetAttribute("id"), CultureInfo.InvariantCulture)] = item;
				}
				line.Meters[int.Parse(m.GetAttribute("address"), CultureInfo.InvariantCulture)] = meter;
			}
		}

		static Type ValueType(string name)
		{
			switch (name)
			{
				case "byte": return typeof(byte);
				case "sbyte": return typeof(sbyte);
				case "ushort": return typeof(ushort);
				case "short": return typeof(short);
				case "uint": return typeof(uint);
				case "int": return typeof(int);
				case "ulong": return typeof(ulong);
				case "long": return typeof(long);
				case "float": return typeof(float);
				case "double": return typeof(double);
				default: return typeof(string);
			}
		}
	}
}
