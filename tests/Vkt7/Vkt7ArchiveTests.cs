/*
 * Checks history reads and Advise on the meter's hourly, daily, monthly and totals archives. The
 * meter's records and archive ranges are written into Meter, with the hourly ones placed relative
 * to the current hour. ReadAnswers builds a link and one archive item, starts the driver, reads a
 * time range and waits for the expected answer that Answer formats. The Advise test changes the
 * meter's hourly range so new hours appear while subscriptions run, and cancels one of them.
 */
using System;
using System.Text;
using InSAT.MasterOpc.Common;
using Xunit;

namespace Tests.Vkt7
{
	/// <summary>
	/// The VKT-7 driver's archives through history Read and Advise, from the stand-in module's
	/// archive records: the hourly archive ends two hours ago, the daily one runs from 15 January
	/// to 10 April, the report day is the 31st (28 February in February).
	/// </summary>
	public class Vkt7ArchiveTests : Vkt7Harness
	{
		/// <summary>
		/// A whole hour two hours before the current one, fixed once per test run. For example, at
		/// 14:37 H is today 12:00. Before 02:00 the negative hour count gives a time on the
		/// previous day.
		/// </summary>
		static readonly DateTime H = DateTime.Today.AddHours(DateTime.Now.Hour - 2);

		/// <summary>
		/// Hourly records exist at H-4, H-2 and H, but the hourly range is H-3 to H. Daily records
		/// run from 15 January to 11 April while dayEnd is 10 April, and Itogi has a 30 April
		/// record past that end. The tests show records outside a range are not answered.
		/// </summary>
		static readonly string Meter = @"<Vkt7Meters><Meter net='1' adapter='0' version='33' model='2' organ='KOTEL-01' reportDay='31' scheme1='1' scheme2='4'>
			<ArchiveHour>" + Hour(-4, "63.5", "0.030") + Hour(-2, "64.1", "0.031") + Hour(0, "65.9", "0.036") + @"</ArchiveHour><Archives hourStart='" + Date(H.AddHours(-3)) + "' hourEnd='" + Date(H) + @"' dayStart='2026-01-15T00:00:00' dayEnd='2026-04-10T00:00:00' />
			<ArchiveDaily><Record date='2026-01-15T00:00:00'><Entry no='12' value='0.802' /></Record><Record date='2026-01-16T00:00:00'><Entry no='12' value='0.811' /></Record>
			<Record date='2026-04-10T00:00:00'><Entry no='12' value='0.824' /></Record><Record date='2026-04-11T00:00:00'><Entry no='12' value='0.9' /></Record></ArchiveDaily>
			<ArchiveMonth><Record date='2026-01-31T00:00:00'><Entry no='12' value='19.87' /></Record><Record date='2026-02-28T00:00:00'><Entry no='12' value='21.43' /></Record>
			<Record date='2026-03-31T00:00:00'><Entry no='12' value='24.115' /></Record></ArchiveMonth>
			<Itogi><Record date='2026-01-31T00:00:00'><Entry no='12' value='3389.112' /></Record><Record date='2026-02-28T00:00:00'><Entry no='12' value='3410.542' /></Record>
			<Record date='2026-03-31T00:00:00'><Entry no='12' value='3434.657' /></Record><Record date='2026-04-30T00:00:00'><Entry no='12' value='3450.0' /></Record></Itogi>
			</Meter></Vkt7Meters>";

		public Vkt7ArchiveTests()
			: base(Meter)
		{
		}

		static string Date(DateTime date)
		{
			// Local time without a zone, the form the meter's dates and ranges use.
			return date.ToString("yyyy-MM-ddTHH:mm:ss");
		}

		/// <summary>The hourly record hours after H with t1 and Qo.</summary>
		static string Hour(int hours, string t1, string qo)
		{
			// Entry 0 is the t1 value and entry 12 the Qo value, the entries the ArchiveHour Wi1
			// items read.
			return "<Record date='" + Date(H.AddHours(hours)) + "'><Entry no='0' value='" + t1 + "' /><Entry no='12' value='" + qo + "' /></Record>";
		}

		/// <summary>The history answer the host prints: the values, each at its meter time (printed in UTC).</summary>
		static string Answer(string name, params object[] valuesAndTimes)
		{
			// The count is half the arguments. For example, Answer("item", 64.1, H) gives "item
			// OnRead: 1 values" followed by one value line. Times created with new DateTime are
			// unspecified, and ToUniversalTime treats them as local.
			StringBuilder text = new StringBuilder(name + " OnRead: " + valuesAndTimes.Length / 2 + " values");
			for (int i = 0; i < valuesAndTimes.Length; i += 2)
				text.Append(Environment.NewLine + name + "   value: " + valuesAndTimes[i] + " quality=0xC0 time="
					+ ((DateTime)valuesAndTimes[i + 1]).ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"));
			return text.ToString();
		}

		IHistoricRuntimeElement Archive(string kind)
		{
			// Unsubscribed, named by the kind after "AllVariables.". The cast needs the driver to
			// return a historic element for archive kinds.
			return (IHistoricRuntimeElement)Add("AllVariables." + kind, false);
		}

		/// <summary>A history read of the archive item from start to end answers these values at these times.</summary>
		void ReadAnswers(string kind, DateTime start, DateTime end, params object[] valuesAndTimes)
		{
			Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IHistoricRuntimeElement item = Archive(kind);
			Start();
			// The item is added before Start, and the read is made only after it.
			item.Read(start, end, new HostAnswer("item", _log));
			WaitFor(Answer("item", valuesAndTimes));
		}

		[Fact]
		public void HourlyReadAnswersTheHoursTheMeterHoldsWithinItsRange()
		{
			// -4 lies before the archive's start, -1 holds no data
			ReadAnswers("ArchiveHour.Wi1.t1.Value", H.AddHours(-6), H.AddHours(6), 64.1, H.AddHours(-2), 65.9, H);
		}

		[Fact]
		public void DailyReadStepsByDayToTheArchivesEnd()
		{
			// 15 January lies before the read's start and 11 April after the archive's end, so
			// only the 16 January and 10 April records are answered.
			ReadAnswers("ArchiveDaily.Wi1.Qo.Value", new DateTime(2026, 1, 16), new DateTime(2026, 5, 1), 0.811, new DateTime(2026, 1, 16), 0.824, new DateTime(2026, 4, 10));
		}

		[Fact]
		public void MonthlyArchiveStartsAtTheSecondReportDayTheDailyArchiveHolds()
		{
			// With report day 31, the daily archive's first report day is 31 January (it starts on
			// 15 January), so the monthly answers begin at 28 February. There is no monthly record
			// after March.
			ReadAnswers("ArchiveMonth.Wi1.Qo.Value", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), 21.43, new DateTime(2026, 2, 28), 24.115, new DateTime(2026, 3, 31));
		}

		[Fact]
		public void TotalsAreTheFlashRecordsFromTheFirstReportDayToTheLastTheDailyArchiveHolds()
		{
			// The 30 April record is excluded: the daily archive ends on 10 April, so 31 March is
			// its last report day.
			ReadAnswers("Itogi.Wi1.Qo.Value", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31),
				3389.112, new DateTime(2026, 1, 31), 3410.542, new DateTime(2026, 2, 28), 3434.657, new DateTime(2026, 3, 31));
		}

		[Fact]
		public void AdviseGetsTheArchiveFromItsStartThenEachNewHourUntilCancelled()
		{
			Link("IP network", TimeSpan.Zero, TimeSpan.Zero);
			IHistoricRuntimeElement t1 = Archive("ArchiveHour.Wi1.t1.Value");
			IHistoricRuntimeElement qo = Archive("ArchiveHour.Wi1.Qo.Value");
			Start();
			// Only t1's advising is kept, so t1 alone can be cancelled later. Both start at H-2
			// and first receive the stored hours H-2 and H.
			IHistoricAdvising advising = t1.Advise(H.AddHours(-2), new HostAnswer("t1", _log));
			qo.Advise(H.AddHours(-2), new HostAnswer("qo", _log));
			WaitFor(Answer("t1", 64.1, H.AddHours(-2), 65.9, H));
			WaitFor(Answer("qo", 0.031, H.AddHours(-2), 0.036, H));

			// The fragment closing the hourly records and opening hourEnd. Replacing it with end
			// plus Date(H) inserts new records and moves the archive's end in one change.
			string end = "</ArchiveHour><Archives hourStart='" + Date(H.AddHours(-3)) + "' hourEnd='";
			// Adds the H+1 hour and moves hourEnd to it, which both advisings must pick up.
			ChangeMeter(end + Date(H), Hour(1, "66.3", "0.037") + end + Date(H.AddHours(1)));
			WaitFor(Answer("t1", 66.3, H.AddHours(1)));
			WaitFor(Answer("qo", 0.037, H.AddHours(1)));

			advising.Cancel();
			// The replaced text is the original one, so H+1 is repeated alongside the new H+2
			// record.
			ChangeMeter(end + Date(H), Hour(1, "66.3", "0.037") + Hour(2, "66.8", "0.038") + end + Date(H.AddHours(2)));
			WaitFor(Answer("qo", 0.038, H.AddHours(2)));
			// This is checked only once qo has received H+2, so t1 had the same chance to receive
			// it.
			Assert.DoesNotContain(Answer("t1", 66.8, H.AddHours(2)), Log);
		}
	}
}
