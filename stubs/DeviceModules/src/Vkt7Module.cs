// Stands in for the VKT-7 meter module (the ActiveX control VKT7MODULELib.Vkt7Helper, not in the
// repository) and for the VKT-7 heat meters on its line. The meters are a small meter data file,
// named by the environment variable VKT7_METER_FILE, read when a line is opened and again whenever
// the file changes:
//   <Vkt7Meters>
//     <Meter net="1" adapter="0" version="33" model="2" organ="KOTEL-01" reportDay="5" scheme1="1" scheme2="4">
//       <Archives hourStart="2026-11-01T00:00:00" hourEnd="..." dayStart="..." dayEnd="..." />
//       <Current>                                   the current values; CurrentItogi: current totals
//         <Entry no="0" name="t1" unit="°C" value="65.25" />   a number, its decimals as written
//         <Entry no="19" type="float" value="1.5" />          also type="char" (one character) and
//         <Entry no="46" type="words" value="0 12 0 0 3" />    "words" (five counters); optional
//       </Current>                                             raw quality="80" and ns="255" bytes
//       <ArchiveHour>                               also ArchiveDaily, ArchiveMonth and Itogi (totals)
//         <Record date="2026-12-13T10:00:00"> <Entry .../> </Record>   one record, entries as above
//       </ArchiveHour>
//     </Meter>
//   </Vkt7Meters>
// Each value is encoded in the layout the driver reads (KT_NASTR, TInfo2, TFullDate, TDataRecord);
// an entry absent from a record, or not made active, is sent unused; an archive date the file holds
// no record for is sent as a record with no data. The totals archive's flash records are numbered
// by report day: record 0 is at the first report day the daily archive holds, each next one a
// report day later. A meter absent from the file
// does not answer. The meter's clock is this machine's. Each request and answer raises CommEvent
// with the length of its frame (the data with address, function, length and CRC around it).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using AxVKT7MODULELib;
using DeviceModules;

namespace VKT7MODULELib
{
	public delegate void Vkt7CommEventHandler(int type, int count);

	[Guid("81332768-82be-4fb1-8316-2b472c39b09f"), ComSourceInterfaces(typeof(_IVkt7HelperEvents))]
	public class Vkt7HelperClass : IVkt7Helper
	{
		const int DONE = 1, FAILED = 0;
		const int ENTRIES = 53, ENTRY_SIZE = 34, RECORD_SIZE = 1819, REQUEST = 8, FRAME = 5, ItogiType = 3;
		/// <summary>The record each value type of Get/SetActiveElements reads (4 current values, 5 current totals).</summary>
		static readonly string[] Records = { "ArchiveHour", "ArchiveDaily", "ArchiveMonth", "Itogi", "Current", "CurrentItogi" };
		static readonly Encoding Ansi = Encoding.GetEncoding(1251);

		MeterLine<XmlDocument> _line;
		bool _ownsLine;
		int _net = -1, _adapter, _addressing;
		int _valueType = 4;
		sbyte[] _active = new sbyte[ENTRIES];
		string _lastError = "";
		volatile bool _interrupted;

		public event Vkt7CommEventHandler CommEvent;

		public int m_IsModemConnected
		{
			get { return _line != null && _line.Open && _line.ConnectType == 1 ? 1 : 0; }
		}

		public int m_IsCommPortOpened
		{
			get { return _line != null && _line.Open ? 1 : 0; }
		}

		/// <summary>Opens the line, trying numOfTry times with errTimeout seconds between tries.</summary>
		public object Connect(object connectType, object commNum, object baudRate, object initStr, object phoneNumber, object dialMode, object timeout, object numOfTry, object errTimeout, object hardwareTout)
		{
			Disconnect();
			_interrupted = false;
			string file = Environment.GetEnvironmentVariable("VKT7_METER_FILE");
			for (int i = 0; i < Convert.ToInt32(numOfTry) && !_interrupted; i++)
			{
				if (i > 0)
					Thread.Sleep(Convert.ToInt32(errTimeout) * 1000);
				if (string.IsNullOrEmpty(file) || !File.Exists(file))
					continue;
				MeterLine<XmlDocument> line = new MeterLine<XmlDocument>(file, Convert.ToInt32(connectType));
				try
				{
					Load(line);
				}
				catch (Exception e)
				{
					return Fail(e.Message);
				}
				line.Register();
				_line = line;
				_ownsLine = true;
				return DONE;
			}
			return Fail("Нет связи с линией: тайм-аут (VKT7_METER_FILE)");
		}

		public object GetVkt7Connect(object deviceNum, object adapterNum, object connectType, object timeout)
		{
			_net = Convert.ToInt32(deviceNum);
			_adapter = Convert.ToInt32(adapterNum);
			_addressing = Convert.ToInt32(connectType);
			object ack = null;
			return Exchange(REQUEST) == null ? FAILED : Answer(new byte[1], ref ack);
		}

		public object InterruptProcess()
		{
			_interrupted = true;
			return DONE;
		}

		public object Disconnect()
		{
			if (_line != null && _ownsLine)
				_line.Close();
			_line = null;
			return DONE;
		}

		public object GetLastError()
		{
			return _lastError;
		}

		public void GetCommPortPtr(ref object pCommPort)
		{
			pCommPort = _line == null ? 0 : _line.Handle;
		}

		public void SetCommPortPtr(ref object pCommPort)
		{
			_line = MeterLine<XmlDocument>.Find(pCommPort);
			_ownsLine = false;
		}

		/// <summary>KT_NASTR: version, the two channels' schemes, organ code, net number, report day, model.</summary>
		public object GetServiceInfo(ref object pServiceInfo, object timeout)
		{
			XmlElement meter = Exchange(REQUEST);
			if (meter == null)
				return FAILED;
			byte[] info = new byte[16];
			info[0] = (byte)Number(meter, "version");
			BitConverter.GetBytes((short)Number(meter, "scheme1")).CopyTo(info, 1);
			BitConverter.GetBytes((short)Number(meter, "scheme2")).CopyTo(info, 3);
			Text(meter.GetAttribute("organ"), 8).CopyTo(info, 5);
			info[13] = (byte)_net;
			info[14] = (byte)Number(meter, "reportDay");
			info[15] = (byte)Number(meter, "model");
			return Answer(info, ref pServiceInfo);
		}

		/// <summary>TInfo2: two TInfo blocks of 512 bytes with the meter's organ code, net number,
		/// report day, the inputs' schemes and the version; the rest zero.</summary>
		public object GetTunes(ref object pTunes, object timeout)
		{
			XmlElement meter = Exchange(REQUEST);
			if (meter == null)
				return FAILED;
			byte[] tunes = new byte[1024];
			for (int at = 0; at < tunes.Length; at += 512)
			{
				Text(meter.GetAttribute("organ"), 8).CopyTo(tunes, at + 4);
				tunes[at + 12] = (byte)_net;
				tunes[at + 34] = (byte)Number(meter, "reportDay");
				tunes[at + 43] = (byte)Number(meter, "scheme1");
				tunes[at + 185] = (byte)Number(meter, "scheme2");
				tunes[at + 326] = (byte)Number(meter, "version");
			}
			return Answer(tunes, ref pTunes);
		}

		/// <summary>Five TFullDate: the hourly archive's first and last, the daily's, the meter's clock.</summary>
		public object GetDateInterval(ref object pStrDateInterval, object timeout)
		{
			XmlElement meter = Exchange(REQUEST);
			if (meter == null)
				return FAILED;
			XmlElement archives = (XmlElement)meter.SelectSingleNode("Archives");
			byte[] dates = new byte[45];
			string[] names = { "hourStart", "hourEnd", "dayStart", "dayEnd" };
			for (int i = 0; i < names.Length; i++)
				Date(archives == null ? DateTime.Now : DateTime.Parse(archives.GetAttribute(names[i]), CultureInfo.InvariantCulture), dates, i * 9);
			Date(DateTime.Now, dates, 36);
			return Answer(dates, ref pStrDateInterval);
		}

		/// <summary>One flag per entry: 1 for each entry the meter's records of the value type hold.</summary>
		public object GetActiveElements(ref object pActElements, object elementsType, object timeout)
		{
			XmlElement meter = Exchange(REQUEST);
			if (meter == null)
				return FAILED;
			byte[] flags = new byte[ENTRIES];
			foreach (XmlElement entry in Entries(meter, Convert.ToInt32(elementsType)))
				flags[Convert.ToInt32(entry.GetAttribute("no"))] = 1;
			return Answer(flags, ref pActElements);
		}

		/// <summary>Chooses the value type and the entries GetCurrent reads.</summary>
		public object SetActiveElements(object actElements, object elementsType, object timeout)
		{
			sbyte[] flags = (sbyte[])actElements;
			if (Exchange(REQUEST + 1 + flags.Length) == null)
				return FAILED;
			_valueType = Convert.ToInt32(elementsType);
			_active = (sbyte[])flags.Clone();
			object ack = null;
			return Answer(new byte[3], ref ack);
		}

		/// <summary>TDataRecord: the meter's clock, the 53 entries, scheme changed, scheme numbers, no data, info base.</summary>
		public object GetCurrent(ref object pCurrentRecord, object timeout)
		{
			XmlElement meter = Exchange(REQUEST);
			if (meter == null)
				return FAILED;
			return Answer(Record(meter, (XmlElement)meter.SelectSingleNode(Records[_valueType]), DateTime.Now), ref pCurrentRecord);
		}

		/// <summary>TDataRecord of the hourly (0), daily (1) or monthly (2) archive at a date.</summary>
		public object GetArchive(object type, object data, ref object pArchRecord, object timeout)
		{
			XmlElement meter = Exchange(REQUEST + 9);
			if (meter == null)
				return FAILED;
			DateTime date = Convert.ToDateTime(data);
			return Answer(Record(meter, ArchiveRecord(meter, Convert.ToInt32(type), date), date), ref pArchRecord);
		}

		/// <summary>TDataRecord of the totals archive's flash record recNo.</summary>
		public object GetItogiFlashRecord(object recNo, ref object pRecord, object timeout)
		{
			XmlElement meter = Exchange(REQUEST + 2);
			if (meter == null)
				return FAILED;
			XmlElement archives = (XmlElement)meter.SelectSingleNode("Archives");
			DateTime dayStart = archives == null ? DateTime.Now.Date : DateTime.Parse(archives.GetAttribute("dayStart"), CultureInfo.InvariantCulture);
			int reportDay = Number(meter, "reportDay");
			DateTime first = ReportDay(dayStart, reportDay);
			if (first < dayStart)
				first = ReportDay(dayStart.AddMonths(1), reportDay);
			DateTime date = ReportDay(first.AddMonths(Convert.ToInt32(recNo)), reportDay);
			return Answer(Record(meter, ArchiveRecord(meter, ItogiType, date), date), ref pRecord);
		}

		static DateTime ReportDay(DateTime month, int reportDay)
		{
			return new DateTime(month.Year, month.Month, Math.Min(reportDay, DateTime.DaysInMonth(month.Year, month.Month)));
		}

		static XmlElement ArchiveRecord(XmlElement meter, int type, DateTime date)
		{
			foreach (XmlElement record in meter.SelectNodes((type >= 0 && type <= ItogiType ? Records[type] : "-") + "/Record"))
				if (DateTime.Parse(record.GetAttribute("date"), CultureInfo.InvariantCulture) == date)
					return record;
			return null;
		}

		/// <summary>TDataRecord at a date of the active entries the record element holds; no data without one.</summary>
		byte[] Record(XmlElement meter, XmlElement holder, DateTime date)
		{
			byte[] record = new byte[RECORD_SIZE];
			Date(date, record, 0);
			if (holder != null)
				foreach (XmlElement entry in holder.SelectNodes("Entry"))
				{
					int no = Convert.ToInt32(entry.GetAttribute("no"));
					if (_active.Length > no && _active[no] != 0)
						Entry(entry, record, 9 + no * ENTRY_SIZE);
				}
			int at = 9 + ENTRIES * ENTRY_SIZE + 4;
			record[at] = (byte)Number(meter, "scheme1");
			record[at + 1] = (byte)Number(meter, "scheme2");
			record[at + 2] = (byte)(holder == null ? 1 : 0);
			return record;
		}

		public object InitRemoteModem(object commNum, object baudRate, object initStr, object timeout) { throw Missing(); }
		public object GetStrModemMessage() { throw Missing(); }
		public object GetStrServiceInfo() { throw Missing(); }
		public object SetTunes(ref object pTunes, object timeout) { throw Missing(); }
		public object GetStrDateInterval() { throw Missing(); }
		public object GetStrDataRecord() { throw Missing(); }
		public object WritePartOfReportHeader(object partNo, object srcString, object timeout) { throw Missing(); }
		public object ReadPartOfReportHeader(object partNo, out object pResultStr, object timeout) { throw Missing(); }
		public object RestorePrintGroup(object printGroupNo, object timeout) { throw Missing(); }
		public object SendEvent(object password, object type, object count) { throw Missing(); }
		public void EnableCommEvents() { throw Missing(); }

		static Exception Missing()
		{
			return new NotSupportedException("The VKT-7 module stand-in does not answer this call");
		}

		int Fail(string error)
		{
			_lastError = error;
			return FAILED;
		}

		void Raise(TVKT72FrameKind kind, int count)
		{
			Vkt7CommEventHandler handler = CommEvent;
			if (handler != null)
				handler((int)kind, count);
		}

		/// <summary>Sends a request to the session's meter: the meter, the file read again if it
		/// changed, or null (and the last error) when the line is closed or the meter does not answer.</summary>
		XmlElement Exchange(int sent)
		{
			if (_line == null || !_line.Open)
			{
				Fail("Линия не открыта");
				return null;
			}
			Raise(TVKT72FrameKind.FRKSended, sent);
			XmlElement meter = null;
			lock (_line)
			{
				try
				{
					if (_line.Changed)
						Load(_line);
				}
				catch (Exception e)
				{
					Fail(e.Message);
					return null;
				}
				foreach (XmlElement m in _line.Meters.SelectNodes("/Vkt7Meters/Meter"))
					if (Number(m, "net") == _net && (_addressing != 2 || Number(m, "adapter") == _adapter))
						meter = m;
			}
			if (meter == null)
				Fail("Тайм-аут ожидания ответа прибора");
			return meter;
		}

		/// <summary>The meter's answer: the frame received, and its data as the module hands arrays out (signed bytes).</summary>
		int Answer(byte[] data, ref object target)
		{
			sbyte[] answer = new sbyte[data.Length];
			Buffer.BlockCopy(data, 0, answer, 0, data.Length);
			target = answer;
			Raise(TVKT72FrameKind.FRKRecieved, data.Length + FRAME);
			return DONE;
		}

		static void Load(MeterLine<XmlDocument> line)
		{
			line.Stamp = File.GetLastWriteTimeUtc(line.File);
			XmlDocument doc = new XmlDocument();
			doc.Load(line.File);
			line.Meters = doc;
		}

		static XmlNodeList Entries(XmlElement meter, int valueType)
		{
			return meter.SelectNodes((valueType >= 0 && valueType < Records.Length ? Records[valueType] : "-") + "//Entry");
		}

		static int Number(XmlElement e, string name)
		{
			return e.HasAttribute(name) ? int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : 0;
		}

		/// <summary>The text in code page 1251, cut or padded with zeros to length bytes.</summary>
		static byte[] Text(string text, int length)
		{
			byte[] bytes = new byte[length];
			byte[] encoded = Ansi.GetBytes(text);
			Array.Copy(encoded, bytes, Math.Min(length, encoded.Length));
			return bytes;
		}

		/// <summary>TFullDate: year (2 bytes), month, day, hour, minute, second, milliseconds (2 bytes).</summary>
		static void Date(DateTime date, byte[] to, int at)
		{
			BitConverter.GetBytes((short)date.Year).CopyTo(to, at);
			to[at + 2] = (byte)date.Month;
			to[at + 3] = (byte)date.Day;
			to[at + 4] = (byte)date.Hour;
			to[at + 5] = (byte)date.Minute;
			to[at + 6] = (byte)date.Second;
			BitConverter.GetBytes((short)date.Millisecond).CopyTo(to, at + 7);
		}

		/// <summary>TArchValue: value (10 bytes), quality, ns, width, decimals, unit (8), name (8), used (4).</summary>
		static void Entry(XmlElement entry, byte[] to, int at)
		{
			string text = entry.GetAttribute("value");
			byte width = 4, decimals = 0;
			switch (entry.GetAttribute("type"))
			{
				case "float":
					BitConverter.GetBytes(float.Parse(text, CultureInfo.InvariantCulture)).CopyTo(to, at);
					break;
				case "char":
					width = 1;
					to[at] = Text(text, 1)[0];
					break;
				case "words":
					width = 10;
					string[] words = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < 5 && i < words.Length; i++)
						BitConverter.GetBytes(short.Parse(words[i], CultureInfo.InvariantCulture)).CopyTo(to, at + i * 2);
					break;
				default:
					int point = text.IndexOf('.');
					decimals = (byte)(point < 0 ? 0 : text.Length - point - 1);
					BitConverter.GetBytes(int.Parse(text.Replace(".", ""), CultureInfo.InvariantCulture)).CopyTo(to, at);
					break;
			}
			to[at + 10] = (byte)Number(entry, "quality");
			to[at + 11] = (byte)Number(entry, "ns");
			to[at + 12] = width;
			to[at + 13] = decimals;
			Text(entry.GetAttribute("unit"), 8).CopyTo(to, at + 14);
			Text(entry.GetAttribute("name"), 8).CopyTo(to, at + 22);
			BitConverter.GetBytes(1).CopyTo(to, at + 30);
		}
	}
}
