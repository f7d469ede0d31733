/*
 * Exercises OpcHdaServer's history reads against HistoryProcessing over a temporary copy of
 * history.txt, so a test can append rows without touching the shipped file. The constructor copies
 * the file, installs the processing on the engine core, creates the server, and registers A.Energy
 * and B.Temp with client handles 11 and 22, keeping their server handles in a and b. Synchronous
 * reads answer directly. Async reads, advises and cancels answer through server events, which Wait
 * pumps with the message loop until a condition holds or its time runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenlaVio.Library;
using FenlaVio.Opc.Hard;
using FenlaVio.Opc.HDA;
using InSAT.OPC;
using MasterOpc.Engine;
using Xunit;

namespace Tests.Hda
{
	/// <summary>
	/// An HDA client reading OpcHdaServer's history, as examples/HdaClient does, over the engine's
	/// history processing on a copy of tests/Hda/history.txt.
	/// </summary>
	public class HistoryTests : IDisposable
	{
		/// <summary>
		/// All reads are anchored at this UTC instant. The expected values depend on the samples
		/// the copied file holds around it.
		/// </summary>
		static readonly DateTime T0 = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		readonly string data = Path.GetTempFileName();
		readonly CoreLocker locker = new CoreLocker(true, "HistoryTests");
		readonly OpcHdaServer server;
		readonly int a, b;

		public HistoryTests()
		{
			// The copy overwrites because GetTempFileName has already created an empty file at
			// that path.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hda", "history.txt"), data, true);
			locker.Core.HdaProcessing = new HistoryProcessing(data);
			server = new OpcHdaServer();
			ItemHandles handles = server.GetItemHandles(new[] { "A.Energy", "B.Temp" }, new[] { 11, 22 });
			a = handles.Servers[0];
			b = handles.Servers[1];
		}

		public void Dispose()
		{
			server.Dispose();
			locker.Dispose();
			File.Delete(data);
		}

		/// <summary>
		/// Unlike WaitFor in the harness, this returns quietly on timeout and leaves the assertions
		/// that follow to fail. Wait(() =&gt; false, 0.5) is simply half a second of pumped events.
		/// </summary>
		static void Wait(Func<bool> done, double seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static object[] Values(OpcHdaValues item)
		{
			return item.Values;
		}

		[Fact]
		public void ItemHandlesMapProcessingRefusalsToOpcCodes()
		{
			// An unknown name gives E_UNKNOWNITEMID and a blank name gives E_INVALIDITEMID. A
			// second request for A.Energy gets a new server handle, not a.
			ItemHandles handles = server.GetItemHandles(new[] { "A.Energy", "No.Such", " " }, new[] { 1, 2, 3 });
			Assert.Equal(new[] { ResultCode.S_OK, ResultCode.E_UNKNOWNITEMID, ResultCode.E_INVALIDITEMID }, handles.Errors);
			Assert.NotEqual(a, handles.Servers[0]);

			// Any other failure (here an unknown handle) is E_FAIL.
			Assert.Equal(new[] { ResultCode.S_OK, ResultCode.E_FAIL }, server.ReleaseItemHandles(new[] { handles.Servers[0], handles.Servers[0] }));
		}

		[Fact]
		public void ReadRawHonoursRangeBoundsAndMaxValues()
		{
			// 999 was never issued, so its slot is E_INVALIDHANDLE while the others still answer.
			// Without bounds, one to three hours gives A the samples 20 and 40 and B the single
			// sample 7, with A tagged by its client handle 11.
			ReadOpcHdaItems read = server.ReadRaw(T0.AddHours(1), T0.AddHours(3), 0, false, new[] { a, b, 999 });
			Assert.Equal(new[] { ResultCode.S_OK, ResultCode.S_OK, ResultCode.E_INVALIDHANDLE }, read.errors);
			Assert.Equal(new object[] { 20.0, 40.0 }, Values(read.items[0]));
			Assert.Equal(11, read.items[0].Client);
			Assert.Equal(new object[] { 7.0 }, Values(read.items[1]));

			// With bounds, A also gets 10 before the range and 30 after it, and that last value
			// carries quality 0x40.
			read = server.ReadRaw(T0.AddMinutes(30), T0.AddHours(3), 0, true, new[] { a });
			Assert.Equal(new object[] { 10.0, 20.0, 40.0, 30.0 }, Values(read.items[0]));
			Assert.Equal(0x40, read.items[0].Qualities[3]);
			// maxValues 2 cuts the same four-value answer to its first two.
			read = server.ReadRaw(T0.AddMinutes(30), T0.AddHours(3), 2, true, new[] { a });
			Assert.Equal(new object[] { 10.0, 20.0 }, Values(read.items[0]));
		}

		[Fact]
		public void ReadProcessedGivesEachItemItsAggregate()
		{
			// Each handle is paired with the aggregate at the same index, so a appears twice with
			// different aggregates. One four-hour interval covers the range: A averages 25, and
			// B's maximum of 7 is stamped at 150 minutes.
			ReadOpcHdaItems read = server.ReadProcessed(T0, T0.AddHours(4), TimeSpan.FromHours(4), new[] { a, b, a },
				new[] { Aggregate.OPCHDA_AVERAGE, Aggregate.OPCHDA_MAXIMUMACTUALTIME, Aggregate.OPCHDA_DURATIONGOOD });
			Assert.Equal((int)Aggregate.OPCHDA_AVERAGE, read.items[0].Aggregate);
			Assert.Equal(new object[] { 25.0 }, Values(read.items[0]));
			Assert.Equal(new object[] { 7.0 }, Values(read.items[1]));
			Assert.Equal(T0.AddMinutes(150), read.items[1].TimeStamps[0]);
			// An aggregate the processing does not compute gives the item no values.
			Assert.Empty(Values(read.items[2]));
		}

		[Fact]
		public void ReadAtTimeAnswersEveryTimeForEachItem()
		{
			// There is no sample an hour before T0, so both items answer null there. Timestamps
			// echo the requested times.
			DateTime[] times = { T0.AddHours(-1), T0.AddMinutes(90), T0.AddMinutes(150) };
			ReadOpcHdaItems read = server.ReadAtTime(times, new[] { a, b });
			Assert.Equal(new object[] { null, 20.0, 40.0 }, Values(read.items[0]));
			Assert.Equal(times, read.items[0].TimeStamps);
			Assert.Equal(new object[] { null, 5.0, 7.0 }, Values(read.items[1]));
		}

		[Fact]
		public void ReadAttributeAnswersForTheClientHandle()
		{
			// Attribute ids 2, 3, 4 and 1 answer in request order with client handle 11. Id 9 has
			// no attribute, and its slot is null.
			ReadOpcHdaAttributes read = server.ReadAttribute(T0, T0.AddHours(1), a, new[] { 2, 3, 4, 1, 9 });
			Assert.Equal(new object[] { "Energy A", "kWh", true, (short)5 }, read.Attributes.Take(4).Select(attribute => attribute.Values[0]));
			Assert.All(read.Attributes.Take(4), attribute => Assert.Equal(11, attribute.Client));
			Assert.Null(read.Attributes[4]);
		}

		[Fact]
		public void AsyncReadsAnswerThroughTheirEvents()
		{
			HdaDataEventArgs done = null;
			HdaReadAttributesEventsArgs attributesDone = null;
			server.ReadComplete += e => done = e;
			server.ReadAttributesComplete += e => attributesDone = e;
			IOpcHdaAsyncRead async = server;

			// Transaction 7 is echoed in ReadComplete. Handle 999 is refused at once in Errors and
			// is absent from the completed items, which hold only B.
			CancelIdResults started = async.ReadRaw(7, T0.AddHours(2), T0.AddHours(4), 0, false, new[] { b, 999 });
			Assert.Equal(new[] { ResultCode.S_OK, ResultCode.E_INVALIDHANDLE }, started.Errors);
			Wait(() => done != null, 5);
			Assert.Equal(7, done.TransactionId);
			Assert.Equal(22, done.Items.Single().Client);
			Assert.Equal(new object[] { 7.0 }, Values(done.Items[0]));

			// For B, attribute 3 is an empty string, and the unknown id 9 completes with
			// OPC_E_INVALIDATTRID.
			async.ReadAttribute(8, T0, T0.AddHours(1), b, new[] { 3, 9 });
			Wait(() => attributesDone != null, 5);
			Assert.Equal(8, attributesDone.TransactionId);
			Assert.Equal(22, attributesDone.ItemHandle);
			Assert.Equal("", attributesDone.Attributes[0].Values[0]);
			Assert.Equal(22, attributesDone.Attributes[0].Client);
			Assert.Equal(HistoryProcessing.OPC_E_INVALIDATTRID, attributesDone.Errors[1]);
		}

		[Fact]
		public void AdviseRawSendsNewValuesUntilCancelled()
		{
			List<HdaDataEventArgs> changes = new List<HdaDataEventArgs>();
			int cancelled = 0;
			// Updates without items are skipped, so only batches with values are counted.
			server.DataChange += e => { if (e.Items.Length > 0) changes.Add(e); };
			server.CancelComplete += e => cancelled = e.CancelId;

			// The advise starts two hours in with a 200 ms interval. The first update carries A's
			// values since then, 40 and 30, together with B.
			CancelIdResults advise = server.AdviseRaw(5, T0.AddHours(2), TimeSpan.FromMilliseconds(200), new[] { a, b });
			Wait(() => changes.Count > 0, 5);
			Assert.Equal(5, changes[0].TransactionId);
			Assert.Equal(new object[] { 40.0, 30.0 }, Values(changes[0].Items[0]));
			Assert.Equal(22, changes[0].Items[1].Client);

			// A row appended with the current UTC time is picked up by a later update, which
			// carries only A's new value of 50.
			File.AppendAllText(data, string.Format("A.Energy, {0:yyyy-MM-dd HH:mm:ss.fff}, 50, 192\n", DateTime.UtcNow));
			Wait(() => changes.Count > 1, 5);
			Assert.Equal(new object[] { 50.0 }, Values(changes[1].Items.Single()));

			// CancelComplete has fired by the time Cancel returns. Half a second more of events
			// must bring no further update.
			server.Cancel(advise.CancelId);
			Assert.Equal(advise.CancelId, cancelled);
			Wait(() => false, 0.5);
			Assert.Equal(2, changes.Count);
		}

		[Fact]
		public void DumpListsThePendingAdvisesUntilCancelled()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			// This is a processed advise, transaction 6, with COUNT for a and TOTAL for b over
			// one-hour intervals.
			CancelIdResults advise = server.AdviseProcessed(6, T0, TimeSpan.FromHours(1), new[] { a, b }, new[] { Aggregate.OPCHDA_COUNT, Aggregate.OPCHDA_TOTAL }, 1);
			server.Dump(folder);
			// Each Dump leaves exactly one HdaServer.* file in the folder, so Single finds it
			// after both calls.
			string pending = File.ReadAllText(Directory.GetFiles(folder, "HdaServer.*").Single());
			server.Cancel(advise.CancelId);
			server.Dump(folder);
			string cancelled = File.ReadAllText(Directory.GetFiles(folder, "HdaServer.*").Single());
			Directory.Delete(folder, true);

			Assert.Contains("AdviseProcessedTransaction", pending);
			// The pending dump names the transaction type and, per item, its name, client id and
			// aggregate. After Cancel, the request count is zero.
			Assert.Contains("переменная - 'B.Temp', клиентский id - '22', агрегат - 'OPCHDA_TOTAL[2]'", pending);
			Assert.Contains("Запросы (0 шт.)", cancelled);
		}
	}
}
