// OPC HDA client example: sets the engine stand-in up (its tree space is the server's embedded
// treespace.xml, its history processing reads the data file named first, history.txt next to the
// program by default), creates OpcHdaServer and calls it as an HDA client would, printing each
// answer. The server sends its results from a Windows Forms timer: Wait runs the message loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FenlaVio.Opc.Hard;
using FenlaVio.Opc.HDA;
using InSAT.OPC;
using MasterOpc.Engine;

namespace HdaClient
{
	class Program
	{
		static void Main(string[] args)
		{
			// The core's tree space and history processing are assigned before the server is
			// constructed. The server is disposed before the core locker.
			using (CoreLocker locker = new CoreLocker(true, "HdaClient"))
			{
				locker.Core.TreeSpace = XmlBrowseTreeSpace.FromDefaultXml();
				string data = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "history.txt");
				locker.Core.HdaProcessing = new HistoryProcessing(data);
				// Only this printout resolves a relative path against the current directory;
				// HistoryProcessing receives the path as given.
				Console.WriteLine("History data: {0}", Path.GetFullPath(data));
				using (OpcHdaServer server = new OpcHdaServer())
				{
					Browse(server);
					History(server);
				}
			}
		}

		static void Browse(OpcHdaServer server)
		{
			int[] errors;
			// Empty attribute, operator and value arrays set no browse filter; only the number of
			// returned errors is printed.
			IOpcHdaBrowser browser = server.CreateBrowse(new int[0], new OpcHdaOperatorCodes[0], new object[0], out errors);
			Console.WriteLine("CreateBrowse: {0} errors", errors.Length);

			Console.WriteLine("Tree (GetEnum Branch/Leaf, Down, GetItemID, Up):");
			// Every Down inside PrintTree is paired with an Up, so the walk should end where it
			// began, which the next line shows.
			PrintTree(browser, "  ");
			Console.WriteLine("GetBranchPosition after the walk: '{0}'", browser.GetBranchPosition());

			// Call catches exceptions, so each rejected move below prints its error and the
			// unchanged position instead of ending the run. This move passes a dotted name while
			// already inside Pyramid.
			Call(browser, OpcHdaBrowseDirection.Down, "Pyramid");
			Call(browser, OpcHdaBrowseDirection.Down, "Pyramid.Meter1");
			Console.WriteLine("GetEnum Flat: {0}", Join(browser.GetEnum(OpcHdaBrowseType.Flat)));
			Call(browser, OpcHdaBrowseDirection.Up, null);
			// Direct names the target branch by its full path rather than relative to the current
			// position.
			Call(browser, OpcHdaBrowseDirection.Direct, "VKT7.HeatMeter1");
			Console.WriteLine("GetEnum Items: {0}", Join(browser.GetEnum(OpcHdaBrowseType.Items)));
			// From VKT7.HeatMeter1, two levels down, the third Up starts at the root; its output
			// shows how that is handled.
			Call(browser, OpcHdaBrowseDirection.Up, null);
			Call(browser, OpcHdaBrowseDirection.Up, null);
			Call(browser, OpcHdaBrowseDirection.Up, null);
			// Names with no matching branch, to show the failure path of Down and Direct.
			Call(browser, OpcHdaBrowseDirection.Down, "NoSuchBranch");
			Call(browser, OpcHdaBrowseDirection.Direct, "VKT7.NoSuchMeter");

			string[] ids = { "Pyramid.Meter1.ActiveEnergy", "VKT7.HeatMeter1.Temperature2", "Pyramid.Meter9.ActiveEnergy" };
			// One result code per id, in the same order as ids.
			int[] results = server.ValidateItemIDs(ids);
			for (int i = 0; i < ids.Length; i++)
				Console.WriteLine("ValidateItemIDs '{0}': 0x{1:X8}", ids[i], results[i]);
		}

		/// <summary>
		/// Leaves are printed first with their item ids, then each branch is entered depth-first,
		/// adding two spaces of indent per level. Each GetEnum array is fetched before any move, so
		/// moving inside the loop does not change what is iterated.
		/// </summary>
		static void PrintTree(IOpcHdaBrowser browser, string indent)
		{
			foreach (string leaf in browser.GetEnum(OpcHdaBrowseType.Leaf))
				Console.WriteLine("{0}{1} (item id '{2}')", indent, leaf, browser.GetItemID(leaf));
			foreach (string branch in browser.GetEnum(OpcHdaBrowseType.Branch))
			{
				Console.WriteLine("{0}{1}/", indent, branch);
				browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Down, branch);
				PrintTree(browser, indent + "  ");
				browser.ChangeBrowsePosition(OpcHdaBrowseDirection.Up, null);
			}
		}

		static void Call(IOpcHdaBrowser browser, OpcHdaBrowseDirection direction, string name)
		{
			try
			{
				browser.ChangeBrowsePosition(direction, name);
				Console.WriteLine("ChangeBrowsePosition {0} '{1}': position '{2}'", direction, name, browser.GetBranchPosition());
			}
			catch (Exception e)
			{
				// Reading the position after the exception shows where a failed move left the
				// browser.
				Console.WriteLine("ChangeBrowsePosition {0} '{1}': {2}: {3} (position stays '{4}')", direction, name, e.GetType().Name, e.Message, browser.GetBranchPosition());
			}
		}

		/// <summary>
		/// Every requested time below is an offset from this UTC instant.
		/// </summary>
		static readonly DateTime T0 = new DateTime(2024, 3, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// Transaction ids whose answers have arrived; duplicates are kept. Synchronous reads add
		/// 0, and each non-empty DataChange adds its id again.
		/// </summary>
		static readonly List<int> answered = new List<int>();

		static void History(OpcHdaServer server)
		{
			string[] ids = { "Pyramid.Meter1.ActiveEnergy", "VKT7.HeatMeter1.Temperature1", "Pyramid.Meter9.ActiveEnergy" };
			// Client handles 101, 102 and 103 pair with the ids by position; the Servers and
			// Errors arrays follow the same order.
			ItemHandles handles = server.GetItemHandles(ids, new[] { 101, 102, 103 });
			for (int i = 0; i < ids.Length; i++)
				Console.WriteLine("GetItemHandles '{0}' client {1}: server handle {2}, 0x{3:X8}", ids[i], 101 + i, handles.Servers[i], handles.Errors[i]);
			// Only the first two server handles are used by the reads below.
			int[] items = { handles.Servers[0], handles.Servers[1] };

			ItemAttributes attributes = server.GetItemAttributes();
			for (int i = 0; i < attributes.Ids.Length; i++)
				Console.WriteLine("GetItemAttributes: {0} {1} ({2}), {3}", attributes.Ids[i], attributes.Names[i], attributes.Descriptions[i], attributes.Types[i]);
			Aggregates aggregates = server.GetAggregates();
			Console.WriteLine("GetAggregates: {0} aggregates, the first eight:", aggregates.Ids.Length);
			// Prints exactly the first eight aggregates by index.
			for (int i = 0; i < 8; i++)
				Console.WriteLine("  {0} {1} ({2})", aggregates.Ids[i], aggregates.Names[i], aggregates.Descriptions[i]);
			HistorianStatus status = server.GetHistorianStatus();
			Console.WriteLine("GetHistorianStatus: {0} {1}.{2}, status {3}, started {4:u}, now {5:u}, max values {6}", status.VendorInfo, status.MajorVersion, status.MinorVersion, status.Status, status.StartTime, status.CurrentTime, status.MaxReturnValues);

			// A maximum of 0 values with bounds off; the range runs one to four hours after T0.
			Print("ReadRaw 01:00-04:00", server.ReadRaw(T0.AddHours(1), T0.AddHours(4), 0, false, items));
			// Starts at 75 minutes (01:15), returns at most 3 values, and asks for bounding
			// values.
			Print("ReadRaw 01:15-04:00 bounds, at most 3", server.ReadRaw(T0.AddMinutes(75), T0.AddHours(4), 3, true, items));
			Aggregate[] processed = { Aggregate.OPCHDA_AVERAGE, Aggregate.OPCHDA_MAXIMUMACTUALTIME };
			// The resample interval equals the whole six-hour span, so 6 h / 6 h gives one
			// interval. The two aggregates pair with the two items by position.
			Print("ReadProcessed 00:00-06:00 Average, MaximumActualTime", server.ReadProcessed(T0, T0.AddHours(6), TimeSpan.FromHours(6), items, processed));
			// Times of 30 minutes before T0, 90 minutes after, and 3.75 h, which is 225 minutes
			// (03:45).
			DateTime[] times = { T0.AddMinutes(-30), T0.AddMinutes(90), T0.AddHours(3.75) };
			Print("ReadAtTime 23:30, 01:30, 03:45", server.ReadAtTime(times, items));
			int[] attributeIds = { 1, 2, 3, 4, 9 };
			// Attribute ids 1, 2, 3, 4 and 9 for the first item only. Entries that come back null
			// print as "(no attribute)".
			ReadOpcHdaAttributes read = server.ReadAttribute(T0, T0.AddHours(6), items[0], attributeIds);
			Console.WriteLine("ReadAttribute item errors {0}:", Errors(read.errors));
			Print(read.Attributes);

			// Handlers are attached before the asynchronous calls, because Started waits for the
			// id that the handler adds via Print.
			server.ReadComplete += e => Print(string.Format("ReadComplete transaction {0}", e.TransactionId), e.Items, e.Errors, e.TransactionId);
			server.ReadAttributesComplete += e =>
			{
				Console.WriteLine("ReadAttributesComplete transaction {0}, item {1}, errors {2}:", e.TransactionId, e.ItemHandle, Errors(e.Errors));
				Print(e.Attributes);
				// This answer does not go through the item Print, so it records its transaction id
				// itself.
				answered.Add(e.TransactionId);
			};
			int empty = 0;
			server.DataChange += e =>
			{
				// Updates with no items are only counted. Each DataChange therefore adds one
				// either to empty or, via Print, to answered, which the arithmetic after Cancel
				// relies on.
				if (e.Items.Length == 0)
					empty++;
				else
					Print(string.Format("DataChange transaction {0} at {1:HH:mm:ss.f}", e.TransactionId, DateTime.Now), e.Items, e.Errors, e.TransactionId);
			};
			server.CancelComplete += e => Console.WriteLine("CancelComplete cancel id {0}", e.CancelId);

			// Through the interface, each read takes a transaction id first; Started waits up to
			// 10 s for that id.
			IOpcHdaAsyncRead async = server;
			Started("async ReadRaw 1", async.ReadRaw(1, T0.AddHours(2), T0.AddHours(6), 0, false, items), 1);
			Started("async ReadProcessed 2", async.ReadProcessed(2, T0, T0.AddHours(6), TimeSpan.FromHours(6), items, new[] { Aggregate.OPCHDA_COUNT, Aggregate.OPCHDA_MINIMUM }), 2);
			Started("async ReadAtTime 3", async.ReadAtTime(3, times, items), 3);
			// Attribute ids 3 and 1, in that order, for the second item.
			Started("async ReadAttribute 4", async.ReadAttribute(4, T0, T0.AddHours(6), items[1], new[] { 3, 1 }), 4);

			Console.WriteLine("AdviseRaw from 03:00 every second, AdviseProcessed Count and Average from 00:00 (sent after one minute):");
			// Raw advise from 03:00 with a one-second interval; Started waits for its first
			// DataChange.
			CancelIdResults raw = Started("AdviseRaw 5", server.AdviseRaw(5, T0.AddHours(3), TimeSpan.FromSeconds(1), items), 5);
			CancelIdResults processedAdvise = server.AdviseProcessed(6, T0, TimeSpan.FromHours(1), items, new[] { Aggregate.OPCHDA_COUNT, Aggregate.OPCHDA_AVERAGE }, 1);
			Console.WriteLine("AdviseProcessed 6: cancel id {0}, errors {1}", processedAdvise.CancelId, Errors(processedAdvise.Errors));
			// The condition never holds, so the message loop runs the full 2.5 s and the raw
			// advise can deliver several updates.
			Wait(() => false, 2.5);
			// Allows up to 75 s, longer than the one-minute delay announced above for transaction
			// 6.
			Wait(() => answered.Contains(6), 75);

			string folder = Path.Combine(Path.GetTempPath(), "HdaClient-dump");
			Directory.CreateDirectory(folder);
			server.Dump(folder);
			// Each dump file is printed and then deleted; the folder itself stays.
			foreach (string file in Directory.GetFiles(folder, "HdaServer.*"))
			{
				Console.WriteLine("Dump {0}:", file);
				Console.WriteLine(File.ReadAllText(file));
				File.Delete(file);
			}

			Console.WriteLine("DataChange with no new values: {0}", empty);
			server.Cancel(raw.CancelId);
			server.Cancel(processedAdvise.CancelId);
			// Takes a snapshot of the total number of DataChange calls. After 1.5 s more, the
			// difference counts calls that arrived after Cancel; for example, 12 before and 12
			// after prints 0.
			int count = answered.Count + empty;
			Wait(() => false, 1.5);
			Console.WriteLine("DataChange after Cancel: {0}", answered.Count + empty - count);
			// Releases items[0] twice, so the third result shows what releasing an already
			// released handle returns.
			int[] released = server.ReleaseItemHandles(new[] { items[0], items[1], items[0] });
			Console.WriteLine("ReleaseItemHandles {0}, {1}, {0} again: {2}", items[0], items[1], Errors(released));
		}

		/// <summary>
		/// Prints the call's cancel id and errors, then runs the message loop until the transaction
		/// is answered or 10 s pass. The result is returned so its cancel id can be kept.
		/// </summary>
		static CancelIdResults Started(string call, CancelIdResults result, int transactionId)
		{
			Console.WriteLine("{0}: cancel id {1}, errors {2}", call, result.CancelId, Errors(result.Errors));
			Wait(() => answered.Contains(transactionId), 10);
			return result;
		}

		/// <summary>Runs the Windows Forms message loop until done or the time is up.</summary>
		static void Wait(Func<bool> done, double seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			// done is checked first, so an answer that has already arrived returns at once.
			while (!done() && DateTime.Now < end)
			{
				// Lets the Windows Forms timer fire on this thread, which is how results arrive;
				// the sleep keeps the loop from spinning.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static void Print(string call, ReadOpcHdaItems result)
		{
			// Synchronous results carry transaction 0, which no wait looks for.
			Print(call, result.items, result.errors, 0);
		}

		static void Print(string call, OpcHdaItem[] items, int[] errors, int transactionId)
		{
			Console.WriteLine("{0}: errors {1}", call, Errors(errors));
			foreach (OpcHdaItem item in items)
			{
				// The aggregate number is cast to the enum so its name prints; Values, TimeStamps
				// and Qualities are parallel arrays.
				Console.WriteLine("  client {0}, aggregate {1}: {2} values", item.Client, (Aggregate)item.Aggregate, item.Values.Length);
				for (int i = 0; i < item.Values.Length; i++)
					Console.WriteLine("    {0:yyyy-MM-dd HH:mm:ss}  {1}  quality 0x{2:X8}", item.TimeStamps[i], item.Values[i] ?? "(none)", item.Qualities[i]);
			}
			answered.Add(transactionId);
		}

		static void Print(OpcHdaAttribute[] attributes)
		{
			foreach (OpcHdaAttribute attribute in attributes)
				if (attribute == null)
					Console.WriteLine("  (no attribute)");
				else
					Console.WriteLine("  attribute {0}, client {1}: {2} at {3:yyyy-MM-dd HH:mm:ss}", attribute.Id, attribute.Client, attribute.Values[0], attribute.TimeStamps[0]);
		}

		static string Errors(int[] errors)
		{
			// X8 formats an int's two's-complement bits, so a negative code such as -2147467259
			// prints as 0x80004005.
			return "[" + string.Join(", ", Array.ConvertAll(errors, e => string.Format("0x{0:X8}", e))) + "]";
		}

		static string Join(string[] names)
		{
			return "[" + string.Join(", ", names) + "]";
		}
	}
}
