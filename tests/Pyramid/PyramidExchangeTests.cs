/*
 * Runs the meter driver, loaded by its assembly name, against a meter described by the XML in
 * Meter, and checks what the host receives through subscriptions, reads and writes. The base class
 * is given an environment variable name, the meter text, the assembly name and the device's
 * options and callback name. Each test builds a Connection and items under that device, then calls
 * Start with the items that should be polled. It then waits for the lines that item callbacks and
 * host answers write to _log. ChangeMeter is given a fragment of Meter and the text that replaces
 * it, so the meter's values or statuses can change mid-test.
 */
using System;
using System.IO;
using InSAT.MasterOpc.Common;
using Xunit;

namespace Tests.Pyramid
{
	/// <summary>
	/// The Pyramid driver (014) exchanging with its meter after Start: the stand-in module attached to
	/// the device's helper as DriverHost attaches it, the meter read from a meter data file.
	/// </summary>
	public class PyramidExchangeTests : ExchangeHarness
	{
		/// <summary>
		/// One meter at address 1 with five items, each picked by its id through the items' ID
		/// property. Item 103 carries both a list index (2) and a list of four values, so the
		/// ListIndex and ListValue items can read the same entry.
		/// </summary>
		const string Meter = @"<PyramidMeters><Meter address='1' type='2' version='Pyramida-2.0'>
			<Item id='101' type='double' value='12345.6' /><Item id='102' type='float' value='220.5' />
			<Item id='103' type='uint' index='2' values='1500 2300 800 0' /><Item id='201' type='short' value='10' />
			<Item id='202' type='short' value='1' />
			</Meter></PyramidMeters>";

		/// <summary>
		/// The device is created with category Device and a device name matching the meter's
		/// version attribute. "device" names its callback.
		/// </summary>
		public PyramidExchangeTests()
			: base("PYRAMID_METER_FILE", Meter, "Torleria.Opc.Pyramid",
				new ElementOptions("Device").Add("Category", "Device").Add("DeviceName", "Pyramida-2.0"), "device")
		{
		}

		/// <summary>
		/// Subscribed items report a 200 ms subscription period and unsubscribed ones
		/// TimeSpan.Zero.
		/// </summary>
		IItemCallback Callback(string name, bool subscribed)
		{
			return new ItemCallback(name, subscribed ? TimeSpan.FromMilliseconds(200) : TimeSpan.Zero, _log);
		}

		/// <summary>
		/// The properties are name/value pairs read two at a time, after the DriverItem category.
		/// An odd count makes properties[i + 1] throw. The cast fails if the driver returns a child
		/// that is not an IRuntimeElement.
		/// </summary>
		IRuntimeElement Add(string kind, string name, bool subscribed, params object[] properties)
		{
			ElementOptions options = new ElementOptions(kind).Add("Category", "DriverItem");
			for (int i = 0; i < properties.Length; i += 2)
				options.Add((string)properties[i], properties[i + 1]);
			return (IRuntimeElement)_device.AddChild(options, Callback(name, subscribed));
		}

		/// <summary>
		/// Serial and modem settings are given along with the IP ones, even though ConnectType
		/// selects the IP network, so the element has every property set.
		/// </summary>
		IRuntimeElement Connection(bool subscribed)
		{
			return Add("Connection", "link", subscribed, "ConnectType", "IP network", "CommPort", "COM1", "BaudRate", 9600,
				"ModemInitStr", "ATZ", "DialMode", "Тональный", "PhoneNumber", "1", "NetAddress", 1, "ConnectTimeout", 15,
				"IPAddress", "127.0.0.1", "IPPort", 4001, "ErrTout", 1, "NumOfTry", 1, "Password", "",
				"AlwaysReadStatic", false, "StaticPeriod", TimeSpan.FromMinutes(10));
		}

		/// <summary>
		/// Fills in the fixed item properties around the meter id, type codes, access flag and list
		/// role, with an array size of one.
		/// </summary>
		IRuntimeElement Item(string name, int id, int type, int subType, int readOnly, string listMember, bool subscribed)
		{
			return Add(name, name, subscribed, "ID", id, "Type", type, "SubType", subType, "ReadOnly", readOnly,
				"NonStatic", 1, "IsPar", 1, "ListMember", listMember, "ArraySize", 1);
		}

		[Fact]
		public void SubscribedItemIsPolledAndPushedWhenTheMeterChanges()
		{
			// The Connection is not subscribed, and voltage (item 102) is the only item passed to
			// Start. Its first push must carry the meter's 220.5 with quality 0xC0.
			Connection(false);
			IRuntimeElement voltage = Item("voltage", 102, 7, 0, 1, "NotList", true);
			Start(voltage);
			WaitFor("voltage OnData: 220.5 quality=0xC0");

			// "220.5" occurs once in Meter, so only item 102's value changes.
			ChangeMeter("220.5", "219.75");
			WaitFor("voltage OnData: 219.75 quality=0xC0");
			// the meter's data status 10 (device not found) is a communication failure
			ChangeMeter("value='220.5'", "value='219.75' status='10'");
			// The replaced fragment is again the one in Meter, and its replacement repeats 219.75.
			// The value therefore stays the same and only the quality drops to 0x18.
			WaitFor("voltage OnData: 219.75 quality=0x18");
		}

		[Fact]
		public void HostReadIsAnsweredFromTheMeterAndConnectionAtOnce()
		{
			IRuntimeElement link = Connection(false);
			IRuntimeElement energy = Item("energy", 101, 10, 0, 1, "NotList", false);
			Start();
			// the Connection item answers before the device's first connect, with the link down
			link.Read(new HostAnswer("link", _log));
			Assert.Contains("link OnRead: 0 quality=0x18", Log);

			// Unlike the link, the energy read needs a meter exchange first, so its answer is
			// waited for rather than asserted at once.
			energy.Read(new HostAnswer("energy", _log));
			WaitFor("energy OnRead: 12345.6 quality=0xC0");
		}

		[Fact]
		public void WriteReachesTheMeterAndReadsBack()
		{
			Connection(false);
			IRuntimeElement limit = Item("limit", 201, 4, 0, 0, "NotList", false);
			IRuntimeElement mode = Item("mode", 202, 4, 0, 0, "NotList", false);
			Start();
			// a write the meter refuses is answered with its error and leaves the queue
			mode.Write("fast", new HostAnswer("mode", _log));
			WaitFor("mode OnWrite: result 0xC0040006");
			limit.Write((short)42, new HostAnswer("limit", _log));
			WaitFor("limit OnWrite: result 0x00000000");
			// Reading limit back after the write returns 42, the value the write stored in the
			// meter.
			limit.Read(new HostAnswer("limit", _log));
			WaitFor("limit OnRead: 42 quality=0xC0");
		}

		[Fact]
		public void DeviceThatStopsAnsweringGoesSkipAndIsLoggedByItsAddress()
		{
			// Here the Connection is subscribed, so its state is pushed as 1 once the device is
			// connected.
			IRuntimeElement link = Connection(true);
			IRuntimeElement voltage = Item("voltage", 102, 7, 0, 1, "NotList", true);
			Start(link, voltage);
			WaitFor("link OnData: 1 quality=0xC0");

			// The whole item 102 element is swapped for one with status -1 and no value. This
			// makes the device stop answering, so the log names device 1 by its address and both
			// subscribed items drop to 0 with quality 0x18.
			ChangeMeter("<Item id='102' type='float' value='220.5' />", "<Item id='102' type='float' status='-1' />");
			WaitFor("[log] Устройство №1 не отвечает!");
			WaitFor("link OnData: 0 quality=0x18");
			WaitFor("voltage OnData: 0 quality=0x18");
		}

		[Fact]
		public void ListIndexAndListValuesArePushedAndFollowTheMeter()
		{
			Connection(false);
			// Both items point at entry 103 with the same type and subtype. Only ListMember
			// decides whether the index (2) or the value array is pushed.
			IRuntimeElement index = Item("index", 103, 13, 5, 1, "ListIndex", true);
			IRuntimeElement values = Item("values", 103, 13, 5, 1, "ListValue", true);
			Start(index, values);
			WaitFor("index OnData: 2 quality=0xC0");
			WaitFor("values OnData: [1500, 2300, 800, 0] quality=0xC0");

			// Only the third value changes, 800 to 900, and the whole array is pushed again.
			ChangeMeter("values='1500 2300 800 0'", "values='1500 2300 900 0'");
			WaitFor("values OnData: [1500, 2300, 900, 0] quality=0xC0");
			// the same values with another data status (4, data error) are pushed with their quality
			ChangeMeter("values='1500 2300 800 0'", "values='1500 2300 900 0' status='4'");
			WaitFor("values OnData: [1500, 2300, 900, 0] quality=0x1C");
		}
	}
}
