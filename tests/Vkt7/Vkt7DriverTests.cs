/*
 * Drives the meter driver the way the host does, through its IDriverFactory loaded from the
 * assembly by type name: the configuration description, building the element tree, and Start's
 * checks and device grouping. It also calls the driver's record-parsing and dial-schedule classes
 * directly through reflection. Private fields are read and methods invoked through the
 * DriverReflection helpers, so these tests depend on the driver's internal names. Each test writes
 * to its own _log through HostServices, and errors the driver refuses with are checked by their
 * messages.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using InSAT.MasterOpc.Common;
using Xunit;
using static Tests.DriverReflection;

namespace Tests.Vkt7
{
	/// <summary>
	/// The VKT-7 driver (015) as the host joins it, loaded by name (014 has the same type names):
	/// its IDriverFactory, the element tree, Start; and the record and schedule classes it reads with.
	/// </summary>
	public class Vkt7DriverTests
	{
		/// <summary>
		/// Loaded once for the class. Every type below is looked up by its full name in this
		/// assembly.
		/// </summary>
		static readonly Assembly DriverAssembly = Assembly.Load("Torleria.Opc.Vkt7");
		/// <summary>
		/// Collects both the services' log and the callbacks' output, and the assertions search it.
		/// </summary>
		readonly StringWriter _log = new StringWriter();
		readonly IServices _services;

		public Vkt7DriverTests()
		{
			_services = new HostServices(_log);
		}

		IDriverFactory Factory()
		{
			// Created by reflection from its type name. Services are set before CreateDriver or
			// CreateGenerator is called.
			IDriverFactory factory = (IDriverFactory)Activator.CreateInstance(DriverAssembly.GetType("Torleria.Opc.Vkt7.DriverFactory"));
			factory.Services = _services;
			return factory;
		}

		IItemCallback Callback(string name)
		{
			return new ItemCallback(name, TimeSpan.Zero, _log);
		}

		static ElementOptions Connection(string connectType, string commPort)
		{
			// A call time of two hours with no period, the values
			// TreeIsBuiltFromKindsAndEachItemKnowsItsEntry checks on the device.
			return Connection(connectType, commPort, TimeSpan.FromHours(2), TimeSpan.Zero);
		}

		/// <summary>
		/// Sets 17 properties, the same count the description declares for Connection. Vkt7Harness
		/// also uses it to build its link.
		/// </summary>
		internal static ElementOptions Connection(string connectType, string commPort, TimeSpan callTime, TimeSpan callPeriod)
		{
			return new ElementOptions("Connection").Add("ConnectType", connectType).Add("CommPort", commPort)
				.Add("BaudRate", 9600).Add("ModemInitStr", "ATZ").Add("DialMode", "Импульсный").Add("PhoneNumber", "1234567890")
				.Add("InterfaceType", "RS-232").Add("NetAddress", 1).Add("AdapterAddress", 0).Add("ConnectTimeout", 15)
				.Add("HardwareTimeout", 3000).Add("IPAddress", "127.0.0.1").Add("IPPort", 4001)
				.Add("CallTime", callTime).Add("CallEnableInterval", TimeSpan.FromMinutes(30))
				.Add("CallPeriod", callPeriod).Add("CallTryCount", 3);
		}

		/// <summary>A device with its Connection and items - 1 Common items (the Connection counts too).</summary>
		static IDriverElement AddDevice(IDriver driver, string connectType, string commPort, int variables)
		{
			// kinds has ten names, so variables can be at most 11. For example, 6 gives a
			// Connection and 5 Common items; the Common group itself is not counted, as Start's
			// limit message shows.
			IDriverElement device = driver.AddChild(new ElementOptions("Device"), null);
			device.AddChild(Connection(connectType, commPort), null);
			IDriverElement common = device.AddChild(new ElementOptions("AllVariables.Common"), null);
			string[] kinds = { "DevModel", "NetNum", "OrganCode", "ReportDate", "VersPo", "SchemeWi1", "SchemeWi2", "ArchHourStart", "ArchHourEnd", "ArchDailyStart" };
			for (int i = 0; i < variables - 1; i++)
				common.AddChild(new ElementOptions("AllVariables.Common." + kinds[i]), null);
			return device;
		}

		[Fact]
		public void DescriptionIsTheEmbeddedConfigWithEveryKindTheDriverAccepts()
		{
			XmlDocument config = new XmlDocument();
			// Parses the XML the generator describes. The assertions then check the Connection's
			// property count, that a deep archive value has MeasuringUnit and Description
			// children, and that the GroupDevice category exists.
			config.LoadXml(Factory().CreateGenerator().Description);

			XmlElement link = (XmlElement)config.SelectSingleNode("/Config/Element[@kind='Device']/Element[@kind='Connection']");
			Assert.Equal(17, link.SelectNodes("Property").Count);
			XmlNode value = config.SelectSingleNode("//Element[@kind='AllVariables.ArchiveHour.Wi2.Tnopwr']/Element[@kind='AllVariables.ArchiveHour.Wi2.Tnopwr.Value']");
			Assert.NotNull(value.SelectSingleNode("Element[@kind='MeasuringUnit']"));
			Assert.NotNull(value.SelectSingleNode("Element[@kind='Description']"));
			Assert.NotNull(config.SelectSingleNode("/Config/Category[@name='GroupDevice']"));
		}

		[Fact]
		public void TreeIsBuiltFromKindsAndEachItemKnowsItsEntry()
		{
			IDriver driver = Factory().CreateDriver();
			IDriverElement device = driver.AddChild(new ElementOptions("Device"), Callback("device"));
			device.AddChild(Connection("IP network", "COM1"), Callback("link"));
			IDriverElement group = device.AddChild(new ElementOptions("AllVariables.Current.Wi2"), Callback("wi2"));
			IDriverElement g1 = group.AddChild(new ElementOptions("AllVariables.Current.Wi2.G1.Value"), Callback("g1"));
			IDriverElement gmax = group.AddChild(new ElementOptions("AllVariables.Current.Wi2.Gmax.Name"), Callback("gmax"));
			IDriverElement unit = g1.AddChild(new ElementOptions("MeasuringUnit"), Callback("unit"));
			IDriverElement name = g1.AddChild(new ElementOptions("Description"), Callback("name"));

			Assert.IsAssignableFrom<IRuntimeElement>(g1);
			Assert.IsAssignableFrom<IRuntimeElement>(unit);
			Assert.IsAssignableFrom<IRuntimeElement>(name);
			// the second channel's G1 is entry 22 + 19, one TArchRecord reads as a float
			object attr = Field(g1, "_iAttr");
			// Describe returns entry, channel, slot and source name. For G1 that is entry 41 on
			// channel 2, slot 0, read as VALUE.
			Assert.Equal(new object[] { 41, 2, 0, "VALUE" }, Describe(attr));
			Assert.Equal(new object[] { 47, 2, 2, "NAME" }, Describe(Field(gmax, "_iAttr")));
			// The MeasuringUnit and Description children keep their parent's entry and only change
			// the source name.
			Assert.Equal(new object[] { 41, 2, 0, "UNIT_TYPE" }, Describe(Field(unit, "_iAttr")));
			Assert.Equal(new object[] { 41, 2, 0, "NAME" }, Describe(Field(name, "_iAttr")));

			// the Connection's settings, the IP address reversed for the module, and the dial schedule
			object settings = ((ArrayList)Field(device, "_DevCommSettings"))[0];
			Assert.Equal("IP network", Field(settings, "_ConnectType"));
			Assert.Equal("1.0.0.127", Field(settings, "_IPAddress"));
			Assert.Equal(3000, Field(settings, "_HardwareTout"));
			// The call time and try count come from the Connection's CallTime and CallTryCount.
			Assert.Equal(TimeSpan.FromHours(2), Field(device, "_call_time"));
			Assert.Equal(3, Field(device, "_call_try_cnt"));
		}

		[Fact]
		public void TreeRefusesWhatTheDriverDoesNotAccept()
		{
			IDriver driver = Factory().CreateDriver();
			Exception top = DriverReflection.Refused(() => driver.AddChild(new ElementOptions("AllVariables"), null));
			// The driver accepts only Device at the top level.
			Assert.Contains("На верхнем уровне возможно создание только переменных типа 'Устройство'", top.Message);

			IDriverElement device = driver.AddChild(new ElementOptions("Device"), null);
			Exception unknown = DriverReflection.Refused(() => device.AddChild(new ElementOptions("AllVariables.Current.Wi3"), null));
			Assert.Equal("Неизвестный тип переменной kind==AllVariables.Current.Wi3!", unknown.Message);
			Exception nested = DriverReflection.Refused(() => device.AddChild(new ElementOptions("Device"), null));
			Assert.Contains("не на верхнем уровне", nested.Message);
			// A Connection with ConnectType but no CommPort is refused, and the message names the
			// missing property.
			ElementOptions noPort = new ElementOptions("Connection").Add("ConnectType", "IP network");
			Exception link = DriverReflection.Refused(() => device.AddChild(noPort, null));
			Assert.Contains("'COM-порт' переменной 'Канал связи'", link.Message);
			IDriverElement item = device.AddChild(new ElementOptions("AllVariables.Common.DevModel"), null);
			// "Unit" is not a kind an item accepts, and the error comes from DriverItem.AddChild.
			Exception property = DriverReflection.Refused(() => item.AddChild(new ElementOptions("Unit"), null));
			Assert.Contains("DriverItem.AddChild", property.Message);
			// each refusal is logged through the host's services too
			Assert.Contains("kind==AllVariables.Current.Wi3", _log.ToString());
		}

		[Fact]
		public void StartRefusesNoDeviceADeviceWithoutConnectionAndMoreThanTenVariables()
		{
			IDriver driver = Factory().CreateDriver();
			// An empty driver fails Start, and so does a device without a Connection.
			Assert.Contains("Не создано ни одной переменной типа 'Устройство'", DriverReflection.Refused(() => driver.Start()).Message);
			driver.AddChild(new ElementOptions("Device"), null);
			Assert.Contains("'Канал связи'", DriverReflection.Refused(() => driver.Start()).Message);

			// A fresh driver is needed because the first one still holds its bare device.
			driver = Factory().CreateDriver();
			AddDevice(driver, "IP network", "COM1", 6);
			// 6 + 5 gives 11 counted variables, one over the limit of 10 that the message reports.
			AddDevice(driver, "Непосредственное", "COM1", 5);
			Exception refused = DriverReflection.Refused(() => driver.Start());
			Assert.Equal("Превышено число разрешенных переменных для демо-версии! Разрешено 10, создано 11!", refused.Message);
		}

		[Fact]
		public void StartGroupsDevicesByPortWithEachIpDeviceAloneAndConnectsThroughTheWrapper()
		{
			IDriver driver = Factory().CreateDriver();
			IDriverElement a = AddDevice(driver, "Непосредственное", "COM1", 4);
			IDriverElement b = AddDevice(driver, "IP network", "COM1", 3);
			IDriverElement c = AddDevice(driver, "Модемное", "COM1", 3);
			// ten variables: within the demo limit
			driver.Start();

			// Devices map to letters so that the port groups compare as strings.
			Hashtable letters = new Hashtable { { a, "a" }, { b, "b" }, { c, "c" } };
			// a and c share COM1 and form one group. b also names COM1 but connects over the IP
			// network, so it gets its own group.
			Assert.Equal(new[] { "ac", "b" }, DriverReflection.PortGroups(driver, letters));
			// each reader thread opens its line through the module's wrapper, which Mono leaves
			// without its ActiveX control
			Assert.Contains("InvalidActiveXStateException", _log.ToString());
		}

		[Fact]
		public void DataRecordReadsDateEntriesAndSchemeWhereTheLayoutPutsThem()
		{
			// The record starts at offset 3, so FillByArray must honour its start index. It is
			// 1819 bytes: 9 for the time, 53 entries of 34 bytes (ending at 1811), a 4-byte
			// scheme-change count at 1811, two scheme numbers, a no-data byte and an
			// active-info-base byte.
			byte[] data = new byte[3 + 1819];
			int at = 3;
			// Time layout: a year short, then month, day, hour, minute and second bytes, then a
			// millisecond short at offset 7.
			BitConverter.GetBytes((short)2024).CopyTo(data, at);
			data[at + 2] = 3; data[at + 3] = 5; data[at + 4] = 14; data[at + 5] = 30; data[at + 6] = 15;
			BitConverter.GetBytes((short)250).CopyTo(data, at + 7);
			// the last of the 53 entries: value 12345, quality, ns, width 4, 2 after the point, unit, name, used
			int entry = at + 9 + 52 * 34;
			BitConverter.GetBytes(12345).CopyTo(data, entry);
			data[entry + 10] = 0x50; data[entry + 11] = 255; data[entry + 12] = 4; data[entry + 13] = 2;
			Encoding.GetEncoding(1251).GetBytes("ГДж").CopyTo(data, entry + 14);
			Encoding.GetEncoding(1251).GetBytes("Q").CopyTo(data, entry + 22);
			BitConverter.GetBytes(1).CopyTo(data, entry + 30);
			BitConverter.GetBytes(7).CopyTo(data, at + 1811);
			data[at + 1815] = 1; data[at + 1816] = 2; data[at + 1817] = 1; data[at + 1818] = 0xAA;
			// entry 44, a flag of one character, width 1, used: '*' reads 1
			int flag = at + 9 + 44 * 34;
			data[flag] = (byte)'*'; data[flag + 12] = 1;
			BitConverter.GetBytes(1).CopyTo(data, flag + 30);

			// The true argument lets a non-public constructor be used.
			object record = Activator.CreateInstance(DriverAssembly.GetType("Torleria.Opc.Vkt7.TDataRecord"), true);
			Call(record, "FillByArray", data, at);
			// filled again, as each new record from the meter is, the flag reads the same
			Call(record, "FillByArray", data, at);
			object flagText = ((Array)Field(Field(record, "m_Record"), "m_strValue")).GetValue(44);
			Assert.Equal(1.0, Convert.ToDouble(((Array)Field(flagText, "_objValue")).GetValue(0)));

			// The time bytes written above: 2024-03-05 14:30:15.250.
			Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 15, 250), Field(record, "_Chrono"));
			object value = ((Array)Field(Field(record, "m_Record"), "m_value")).GetValue(52);
			Assert.Equal((byte)0x50, Field(value, "m_quality"));
			Assert.Equal((long)12345, Call(value, "_Long"));
			object text = ((Array)Field(Field(record, "m_Record"), "m_strValue")).GetValue(52);
			Assert.Equal("ГДж", Field(text, "_strMeasureUnit"));
			Assert.Equal("Q", ((string[])Field(text, "_strName"))[0]);
			Assert.Equal(7, Field(record, "m_SchemeWasChanged"));
			// The two bytes at 1815 and 1816 are the two channels' scheme numbers.
			Assert.Equal(new byte[] { 1, 2 }, Field(record, "m_SchemeNo"));
			Assert.Equal((byte)1, Field(record, "m_NoData"));
			Assert.Equal((byte)0xAA, Field(record, "m_ActiveInfoBase"));
			Assert.False((bool)Field(record, "m_IsUnknown"));
		}

		[Fact]
		public void DialSlotsRepeatTheCallTimeEachPeriodUntilTheDayEnds()
		{
			// Period 6 h from 02:00 gives four slots; the fifth, at 26:00, would pass the day. A
			// zero period, or a period that passes midnight after the first slot (23:00 + 2 h),
			// leaves one slot.
			Assert.Equal(new[] { "02:00:00", "08:00:00", "14:00:00", "20:00:00" }, Slots(TimeSpan.FromHours(2), TimeSpan.FromHours(6)));
			Assert.Equal(new[] { "10:30:00" }, Slots(new TimeSpan(10, 30, 0), TimeSpan.Zero));
			Assert.Equal(new[] { "23:00:00" }, Slots(TimeSpan.FromHours(23), TimeSpan.FromHours(2)));
		}

		string[] Slots(TimeSpan callTime, TimeSpan callPeriod)
		{
			// A static method, so it is invoked with no instance. Its result is read through
			// GetCount and GetAt.
			object slots = DriverAssembly.GetType("Torleria.Opc.MultyDevicesReader").GetMethod("CreateDateArray4Reglament").Invoke(null, new object[] { callTime, callPeriod });
			string[] times = new string[(int)Call(slots, "GetCount")];
			for (int i = 0; i < times.Length; i++)
			{
				object slot = Call(slots, "GetAt", i);
				// Every slot comes back with _isUnknown set, and its _date is compared in printed
				// form.
				Assert.True((bool)Field(slot, "_isUnknown"));
				times[i] = Field(slot, "_date").ToString();
			}
			return times;
		}

		static object[] Describe(object attr)
		{
			// The order must match the expected arrays in
			// TreeIsBuiltFromKindsAndEachItemKnowsItsEntry.
			return new object[] { Field(attr, "_Entry"), Field(attr, "_Channel"), Field(attr, "_Slot"), Field(attr, "BigSourceName").ToString() };
		}
	}
}
