/*
 * Loads the driver assembly by name and creates the driver through its DriverFactory type, as the
 * host does, with HostServices writing into a StringWriter that the tests search. Helpers build
 * option sets for a device, its connection channel and its data items, each added with a logging
 * ItemCallback. The tests cover the XML description built from data files, which children the tree
 * accepts or refuses, the checks Start makes, and how Start groups devices by port, read back
 * through DriverReflection.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using InSAT.MasterOpc.Common;
using Xunit;

namespace Tests.Pyramid
{
	/// <summary>
	/// The Pyramid driver (014) as the host joins it: its IDriverFactory found in the assembly,
	/// elements added with options and callbacks, Start.
	/// </summary>
	public class PyramidDriverTests
	{
		/// <summary>
		/// Static, so the assembly is loaded once and shared, while each test builds its own
		/// factory and driver.
		/// </summary>
		static readonly Assembly DriverAssembly = Assembly.Load("Torleria.Opc.Pyramid");
		readonly StringWriter _log = new StringWriter();
		/// <summary>
		/// The factory and the description generator get the same services, so their messages land
		/// in one log.
		/// </summary>
		readonly IServices _services;

		public PyramidDriverTests()
		{
			_services = new HostServices(_log);
		}

		IDriver CreateDriver()
		{
			IDriverFactory factory = (IDriverFactory)Activator.CreateInstance(DriverAssembly.GetType("Torleria.Opc.Pyramid.DriverFactory"));
			factory.Services = _services;
			return factory.CreateDriver();
		}

		string Description(string appPath)
		{
			Type type = DriverAssembly.GetType("Torleria.Opc.Pyramid.DescriptionGenerator");
			// The generator takes the application folder and the services as constructor
			// arguments.
			return ((IDescriptionGenerator)Activator.CreateInstance(type, appPath, _services)).Description;
		}

		IItemCallback Callback(string name)
		{
			return new ItemCallback(name, TimeSpan.FromSeconds(1), _log);
		}

		static ElementOptions Device()
		{
			// Category decides how the driver takes an element: Device at the top level,
			// DriverItem or Group below a device.
			return new ElementOptions("Device").Add("Category", "Device").Add("DeviceName", "Pyramida-2.0");
		}

		static ElementOptions Connection(string connectType, string commPort)
		{
			// Every connection option is filled in. Only ConnectType and CommPort vary between
			// tests, and they decide how Start groups devices.
			return new ElementOptions("Connection").Add("Category", "DriverItem")
				.Add("ConnectType", connectType).Add("CommPort", commPort).Add("BaudRate", 9600)
				.Add("ModemInitStr", "ATZ").Add("DialMode", "Тональный").Add("PhoneNumber", "1234567890")
				.Add("NetAddress", 1).Add("ConnectTimeout", 15).Add("IPAddress", "127.0.0.1").Add("IPPort", 4001)
				.Add("ErrTout", 3).Add("NumOfTry", 3).Add("Password", "").Add("AlwaysReadStatic", false)
				.Add("StaticPeriod", TimeSpan.FromMinutes(10));
		}

		static ElementOptions Item(string kind, int id)
		{
			return new ElementOptions(kind).Add("Category", "DriverItem").Add("ID", id).Add("Type", 10)
				.Add("SubType", 0).Add("ReadOnly", 1).Add("NonStatic", 1).Add("IsPar", 1)
				.Add("ListMember", "NotList").Add("ArraySize", 1);
		}

		/// <summary>
		/// Items get ids from 100 upward. Devices and items count toward the demo limit, but the
		/// connection does not.
		/// </summary>
		IDriverElement AddDevice(IDriver driver, string connectType, string commPort, int items)
		{
			IDriverElement device = driver.AddChild(Device(), Callback("device"));
			device.AddChild(Connection(connectType, commPort), Callback("link"));
			for (int i = 0; i < items; i++)
				device.AddChild(Item("Value" + i, 100 + i), Callback("value" + i));
			return device;
		}

		[Fact]
		public void DescriptionJoinsTheShippedDataFilesIntoOneConfig()
		{
			// The description is read from the data files in the Pyramid folder beside the test
			// binaries.
			string description = Description(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pyramid"));

			XmlDocument config = new XmlDocument();
			config.LoadXml(description);
			XmlElement device = (XmlElement)config.SelectSingleNode("/Config/Element[@kind='Device']");
			Assert.Equal("Пирамида 2.0", device.GetAttribute("displayName"));
			Assert.NotNull(device.SelectSingleNode("Element[@kind='Connection']"));
			Assert.NotNull(config.SelectSingleNode("/Config/Category[@name='GroupDevice']"));
		}

		[Fact]
		public void DescriptionIsThePlaceholderMapWhenNoDataFileIsThere()
		{
			string appPath = Path.Combine(Path.GetTempPath(), "pyramid-empty-" + Guid.NewGuid().ToString("N"));
			// An empty Data folder yields a placeholder device whose displayName says descriptions
			// are missing, and the log notes that description files are absent.
			Directory.CreateDirectory(Path.Combine(appPath, "Data"));
			try
			{
				XmlDocument config = new XmlDocument();
				config.LoadXml(Description(appPath));
				Assert.Equal("Описания переменных отсутствуют",
					((XmlElement)config.SelectSingleNode("/Config/Element[@kind='Device']")).GetAttribute("displayName"));
				Assert.Contains("отсутствуют файлы описаний", _log.ToString());
			}
			finally
			{
				Directory.Delete(appPath, true);
			}
		}

		[Fact]
		public void TreeIsBuiltFromDeviceConnectionGroupsAndItems()
		{
			using (IDriver driver = CreateDriver())
			{
				IDriverElement device = driver.AddChild(Device(), Callback("device"));
				IDriverElement link = device.AddChild(Connection("IP network", "COM1"), Callback("link"));
				IDriverElement group = device.AddChild(new ElementOptions("Current").Add("Category", "Group"), Callback("group"));
				IDriverElement item = group.AddChild(Item("Energy", 101), Callback("energy"));

				Assert.IsAssignableFrom<IRuntimeElement>(link);
				// before any exchange a subscribed item is pushed as a double zero, COMM_FAILURE
				((IRuntimeElement)item).OnChange();
				Assert.Contains("energy OnData: 0 quality=0x18", _log.ToString());
			}
		}

		[Fact]
		public void TreeRefusesWhatTheDriverDoesNotAccept()
		{
			using (IDriver driver = CreateDriver())
			{
				// A Group at the top level is refused, because only devices may be created there.
				Exception top = DriverReflection.Refused(() => driver.AddChild(new ElementOptions("Current").Add("Category", "Group"), Callback("g")));
				Assert.Contains("На верхнем уровне возможно создание только переменных типа 'Устройство'", top.Message);

				IDriverElement device = driver.AddChild(Device(), Callback("device"));
				device.AddChild(Connection("IP network", "COM1"), Callback("link"));

				// A second connection channel under the same device is refused.
				Exception second = DriverReflection.Refused(() => device.AddChild(Connection("IP network", "COM1"), Callback("link2")));
				Assert.Contains("более одной переменной 'Канал связи'", second.Message);
				Exception unknown = DriverReflection.Refused(() => device.AddChild(new ElementOptions("Archive").Add("Category", "Archive"), Callback("a")));
				Assert.Equal("Неизвестный тип категории для элемента с kind==Archive", unknown.Message);
				// A device below the top level is refused, and so is an item without ID, whose
				// message names the ID option.
				Exception nested = DriverReflection.Refused(() => device.AddChild(Device(), Callback("d")));
				Assert.Contains("не на верхнем уровне", nested.Message);
				Exception noId = DriverReflection.Refused(() => device.AddChild(new ElementOptions("Energy").Add("Category", "DriverItem"), Callback("e")));
				Assert.Contains("\"ID\"", noId.Message);
				// each refusal is logged through the host's services too
				Assert.Contains("kind==Archive", _log.ToString());
			}
		}

		[Fact]
		public void StartRefusesNoDeviceAndADeviceWithoutConnection()
		{
			using (IDriver driver = CreateDriver())
			{
				// Start is refused with no device, and again with a device that has items but no
				// connection channel.
				Exception none = DriverReflection.Refused(() => driver.Start());
				Assert.Contains("Не создано ни одной переменной типа 'Устройство'", none.Message);

				IDriverElement device = driver.AddChild(Device(), Callback("device"));
				device.AddChild(Item("Energy", 101), Callback("energy"));
				Exception noLink = DriverReflection.Refused(() => driver.Start());
				Assert.Contains("'Канал связи'", noLink.Message);
			}
		}

		[Fact]
		public void DemoLimitAllowsTenVariablesAndRefusesEleven()
		{
			using (IDriver driver = CreateDriver())
			{
				// One device with 9 items counts as 10 and starts. Two devices with 5 and 4 items
				// count as 11, so Start is refused.
				AddDevice(driver, "IP network", "COM1", 9);
				driver.Start();
				driver.Stop();
			}
			using (IDriver driver = CreateDriver())
			{
				AddDevice(driver, "IP network", "COM1", 5);
				AddDevice(driver, "IP network", "COM1", 4);
				Exception refused = DriverReflection.Refused(() => driver.Start());
				Assert.Equal("Превышено число разрешенных переменных для демо-версии! Разрешено 10, создано 11!", refused.Message);
			}
		}

		[Fact]
		public void StartGroupsDevicesByPortAndGivesEachIpDeviceItsOwnGroup()
		{
			using (IDriver driver = CreateDriver())
			{
				// Direct and modem devices on COM1 share a group, a direct device on COM2 gets its
				// own, and each IP network device gets its own group even on COM1, giving ad, b,
				// c, e.
				IDriverElement a = AddDevice(driver, "Непосредственное", "COM1", 0);
				IDriverElement b = AddDevice(driver, "IP network", "COM1", 0);
				IDriverElement c = AddDevice(driver, "Непосредственное", "COM2", 0);
				IDriverElement d = AddDevice(driver, "Модемное", "COM1", 0);
				IDriverElement e = AddDevice(driver, "IP network", "COM1", 0);
				driver.Start();
				try
				{
					// The letters name the devices, so each port group can be compared as a string
					// of letters.
					Hashtable letters = new Hashtable { { a, "a" }, { b, "b" }, { c, "c" }, { d, "d" }, { e, "e" } };
					Assert.Equal(new[] { "ad", "b", "c", "e" }, DriverReflection.PortGroups(driver, letters));
				}
				finally
				{
					// Stop sits in finally, so the started exchange ends even when the assertion
					// fails, before using disposes the driver.
					driver.Stop();
				}
			}
		}
	}
}
