/*
 * Checks the meter driver's live exchange after Start: current values with their units and names,
 * service information, archive ranges, totals, link loss and recovery, and the modem's dial and
 * hang-up. Each test adds its items through Vkt7Harness on one device whose meter is described by
 * Meter. It then reads, writes or subscribes and waits for the lines the callbacks write to _log.
 * Recorder captures pushes as OpcValue objects when their value type or time kind must be checked.
 * ChangeMeter swaps a fragment of Meter to make the meter stop answering or change a value.
 */
using System;
using System.Collections;
using System.Globalization;
using InSAT.MasterOpc.Common;
using InSAT.OPC;
using Xunit;

namespace Tests.Vkt7
{
	/// <summary>
	/// The VKT-7 driver (015) exchanging with its meter after Start: the stand-in module attached to
	/// the device's helper as DriverHost attaches it, the meter read from a meter data file.
	/// </summary>
	public class Vkt7ExchangeTests : Vkt7Harness
	{
		/// <summary>
		/// Report day 5 and a daily archive from 10 September to 12 December, which the Common
		/// range items are derived from. Entries 0, 1 and 41 feed the current items and entry 12
		/// the totals.
		/// </summary>
		const string Meter = @"<Vkt7Meters><Meter net='1' adapter='0' version='33' model='2' organ='KOTEL-01' reportDay='5' scheme1='1' scheme2='4'>
			<Archives hourStart='2026-10-20T00:00:00' hourEnd='2026-12-13T12:00:00' dayStart='2026-09-10T00:00:00' dayEnd='2026-12-12T00:00:00' />
			<Current><Entry no='0' name='t1' unit='°C' value='65.25' /><Entry no='1' name='t2' unit='°C' value='-0.05' />
			<Entry no='41' name='G1' unit='м3/ч' type='float' value='1.5' /></Current>
			<CurrentItogi><Entry no='12' name='Qo' unit='Гкал' value='3456.789' /></CurrentItogi>
			</Meter></Vkt7Meters>";

		public Vkt7ExchangeTests()
			: base(Meter)
		{
		}

		void Read(IRuntimeElement element, string name)
		{
			element.Read(new HostAnswer(name, _log));
		}

		/// <summary>Records what is pushed to it.</summary>
		class Recorder : IItemCallback
		{
			/// <summary>
			/// Additions are made under the list's lock.
			/// </summary>
			public readonly ArrayList Values = new ArrayList();
			/// <summary>
			/// A zero period, the same as an unsubscribed ItemCallback.
			/// </summary>
			public TimeSpan SubscribePeriod { get { return TimeSpan.Zero; } }
			public void OnData(OpcValue value) { lock (Values) Values.Add(value); }
		}

		[Fact]
		public void ReadValueIsAnsweredWithItsUnitAndNamePushedInUtcAndFramesLogged()
		{
			Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IRuntimeElement t1 = Add("AllVariables.Current.Wi1.t1.Value", false);
			Recorder unit = new Recorder();
			((IDriverElement)t1).AddChild(new ElementOptions("MeasuringUnit"), unit);
			// The Description child goes through the harness so its push is logged as "t1 name";
			// the unit goes to the Recorder so its raw value and time kind can be checked.
			Add((IDriverElement)t1, new ElementOptions("Description"), "t1 name", false);
			Start();

			Read(t1, "t1");
			WaitFor("t1 OnRead: 65.25 quality=0xC0");
			WaitFor("t1 name OnData: t1 quality=0xC0");
			OpcValue pushed = (OpcValue)unit.Values[0];
			Assert.Equal("°C", pushed.Value);
			Assert.Equal(DateTimeKind.Utc, pushed.Time.Kind);
			Assert.Contains("[frame MY_SEND] FF FF", Log);
			Assert.Contains("[frame MY_RECEIVED] 00 00", Log);
		}

		[Fact]
		public void NumbersReadTheSameWhateverTheMachinesCulture()
		{
			// Vkt7Harness.Dispose restores the previous default culture.
			CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
			Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IRuntimeElement g1 = Add("AllVariables.Current.Wi2.G1.Value", true);
			IRuntimeElement t2 = Add("AllVariables.Current.Wi1.t2.Value", true);
			IRuntimeElement text = Add("AllVariables.Current.Wi1.t2.ValueStr", true);
			Start(g1, t2, text);
			WaitFor("Wi2.G1.Value OnData: 1.5 quality=0xC0");
			WaitFor("Wi1.t2.Value OnData: -0.05 quality=0xC0");
			// The ValueStr item prints with a comma while the numeric items print with a point,
			// whatever the culture.
			WaitFor("Wi1.t2.ValueStr OnData: -0,05 quality=0xC0");
		}

		[Fact]
		public void CommonItemsComeFromServiceInfoAndTheArchiveRangesWithTheReportDay()
		{
			Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IRuntimeElement organ = Add("AllVariables.Common.OrganCode", false);
			IRuntimeElement scheme = Add("AllVariables.Common.SchemeWi2", false);
			IRuntimeElement month = Add("AllVariables.Common.ArchMonthStart", false);
			IRuntimeElement itogi = Add("AllVariables.Common.ArchItogiEnd", false);
			Start();
			Read(organ, "organ");
			Read(scheme, "scheme");
			Read(month, "month");
			Read(itogi, "itogi");
			WaitFor("organ OnRead: KOTEL-01 quality=0xC0");
			WaitFor("scheme OnRead: 4 quality=0xC0");
			// the daily archive from 10 September to 12 December, report day 5
			WaitFor("month OnRead: 11/05/2026 00:00:00 quality=0xC0");
			// The first 5th after 10 September is 5 October, so month starts at the second, 5
			// November. Itogi ends at 5 December, the last 5th not after 12 December.
			WaitFor("itogi OnRead: 12/05/2026 00:00:00 quality=0xC0");
		}

		[Fact]
		public void TotalsAreReadAndWritesRefused()
		{
			IRuntimeElement link = Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IRuntimeElement qo = Add("AllVariables.CurrentItogi.Wi1.Qo.Value", false);
			Start();
			Read(qo, "qo");
			Read(link, "link");
			// The read answers come before the write's answer.
			qo.Write(1.0, new HostAnswer("qo", _log));
			WaitFor("qo OnRead: 3456.789 quality=0xC0");
			WaitFor("link OnRead: 1 quality=0xC0");
			WaitFor("qo OnWrite: result 0xC0040006");
		}

		[Fact]
		public void MeterThatStopsAnsweringGoesSkipAndIsConnectedAgainWhenItAnswers()
		{
			IRuntimeElement link = Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IRuntimeElement t1 = Add("AllVariables.Current.Wi1.t1.Value", true);
			Start(link, t1);
			WaitFor("t1.Value OnData: 65.25 quality=0xC0");

			// The meter now answers only net address 2, so device 1 gets no answer.
			ChangeMeter("net='1'", "net='2'");
			WaitFor("[log] Устройство №1 не отвечает!");
			WaitFor("link OnData: 0 quality=0x18");
			WaitFor("t1.Value OnData: 0 quality=0x18");

			// The replaced fragment is the original one, so net='1' is back and the meter answers
			// with the new value 66.5.
			ChangeMeter("value='65.25'", "value='66.5'");
			WaitFor("link OnData: 1 quality=0xC0");
			WaitFor("t1.Value OnData: 66.5 quality=0xC0");
		}

		[Fact]
		public void ModemDialsAtItsSlotAndHangsUpWhenAllowed()
		{
			// one slot a minute ago, open for 30 minutes: used once, then done
			Link("Модемное", DateTime.Now.TimeOfDay - TimeSpan.FromMinutes(1), TimeSpan.Zero);
			IRuntimeElement modem = Add("ModemConnected", true);
			IRuntimeElement allow = Add("CanDisconnect", false);
			Start(modem);
			WaitFor("ModemConnected OnData: True quality=0xC0");

			// Writing true to CanDisconnect lets the driver hang up, which pushes False.
			allow.Write(true, new HostAnswer("allow", _log));
			WaitFor("ModemConnected OnData: False quality=0xC0");
		}
	}
}
