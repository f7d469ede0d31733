/*
 * Tests helpers of the shared library one at a time. They cover the log file writer and merger,
 * trace messages and the trace log, IP and rectangle arithmetic, app domain loading, XML option
 * trees, the localized enum converter, BZip2, random ranges, and directory removal. Each test gets
 * its own folder under the temp path, created by the constructor and deleted with all its contents
 * by Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using FenlaVio.Library;
using FenlaVio.Library.Logging;
using FenlaVio.Library.Opc;
using FenlaVio.Library.Xml;
using ICSharpCode.SharpZipLib.BZip2;
using LibraryDemo;
using Xunit;

namespace Tests.Library
{
	public class LibraryTests : IDisposable
	{
		string dir = Path.Combine(Path.GetTempPath(), "LibraryTests." + Guid.NewGuid().ToString("N"));

		public LibraryTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		static string[] Lines(string path)
		{
			return File.ReadAllLines(path);
		}

		[Fact]
		public void WriterRotatesTempToMainToOldAtMaxFileSizeAndMergesLeftoversOnStart()
		{
			MessagesToFileWriter writer = new MessagesToFileWriter("messages.log", dir);
			// The limit is saved and put back in finally, so a failed assertion does not leave the
			// 100-byte limit set.
			long limit = writer.MaxFileSize;
			try
			{
				writer.MaxFileSize = 100;
				// "message 01\n" is 11 bytes: the tenth write finds 99 bytes, the eleventh 110.
				for (int i = 1; i <= 25; i++)
					writer.AddMessage(string.Format("message {0:00}", i));
				// With eleven writes per rotation, messages 1 to 10 have moved to
				// old_messages.log, 11 to 20 are in messages.log, and 21 to 25 stay in the temp
				// file named by CurrentFileName.
				writer.Dispose();
				Assert.Equal("message 01", Lines(Path.Combine(dir, "old_messages.log"))[0]);
				Assert.Equal(new string[] { "message 11", "message 20" }, new string[] { Lines(Path.Combine(dir, "messages.log"))[0], Lines(Path.Combine(dir, "messages.log"))[9] });
				Assert.Equal(new string[] { "message 21", "message 25" }, new string[] { Lines(Path.Combine(dir, writer.CurrentFileName))[0], Lines(Path.Combine(dir, writer.CurrentFileName))[4] });

				// A new writer on the same folder merges the leftover temp file into messages.log
				// at start, leaving just the two named files: 10 plus 5 makes 15 lines, ending
				// with message 25.
				new MessagesToFileWriter("messages.log", dir).Dispose();
				string[] files = Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName);
				Array.Sort(files);
				Assert.Equal(new string[] { "messages.log", "old_messages.log" }, files);
				Assert.Equal(15, Lines(Path.Combine(dir, "messages.log")).Length);
				Assert.Equal("message 25", Lines(Path.Combine(dir, "messages.log"))[14]);
			}
			finally
			{
				writer.MaxFileSize = limit;
			}
		}

		[Fact]
		public void MergerAppendsTempFilesInDescendingNameOrderAndDeletesThemInARelativeFolder()
		{
			File.WriteAllText(Path.Combine(dir, "app.log"), "archive\n");
			File.WriteAllText(Path.Combine(dir, "app.100.log"), "first\n");
			File.WriteAllText(Path.Combine(dir, "app.200.log"), "second\n");
			// other.300.log does not match app.*.log and must survive the merge.
			File.WriteAllText(Path.Combine(dir, "other.300.log"), "other\n");
			string current = Environment.CurrentDirectory;
			// The folder is passed by bare name, so it is resolved against the current directory.
			// That directory is set to the temp path here and restored in finally.
			Environment.CurrentDirectory = Path.GetTempPath();
			try
			{
				LogsMerger.MergeTempFiles("app.*.log", "app.log", Path.GetFileName(dir));
			}
			finally
			{
				Environment.CurrentDirectory = current;
			}
			// Matches are appended after the archive's content in descending name order, app.200
			// before app.100.
			Assert.Equal(new string[] { "archive", "second", "first" }, Lines(Path.Combine(dir, "app.log")));
			Assert.False(File.Exists(Path.Combine(dir, "app.100.log")) || File.Exists(Path.Combine(dir, "app.200.log")));
			Assert.True(File.Exists(Path.Combine(dir, "other.300.log")));
		}

		[Fact]
		public void TraceMessageReachesTheAdvancedTraceControlList()
		{
			// Constructing the listener places it among Trace.Listeners, which is why finally
			// removes it.
			EnhancedTraceListener listener = new EnhancedTraceListener(Logger.Current);
			try
			{
				string[] lines = Program.ShowTraceControl("shown in the control");
				// Each line ends with a space and the message, after whatever prefix the control
				// puts in front.
				Assert.Contains(lines, line => line.EndsWith(" shown in the control"));
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
		}

		[Fact]
		public void GetNewMessagesReturnsOnlyWhatArrivedAfterTheIndexAndMovesIt()
		{
			Log log = new Log();
			// An index of -1 means nothing has been read yet. GetNewMessages returns what came
			// after the index and moves it to the last message returned, which is 1 after two
			// messages.
			long index = -1;
			Assert.Empty(log.GetNewMessages(ref index));
			log.ProcessNewMessage(new TraceMessage("one"));
			log.ProcessNewMessage(new TraceMessage((object)2));
			TraceMessage[] messages = log.GetNewMessages(ref index);
			Assert.Equal(new string[] { "one", "2" }, Array.ConvertAll(messages, m => m.Message));
			Assert.Equal(1, index);
			Assert.Empty(log.GetNewMessages(ref index));
			log.ProcessNewMessage(new TraceMessage("three"));
			Assert.Equal("three", log.GetNewMessages(ref index)[0].Message);
			long fromStart = -1;
			// A separate index starting at -1 reads all three messages, whatever the first index
			// says.
			Assert.Equal(3, log.GetNewMessages(ref fromStart).Length);
		}

		[Fact]
		public void TimeTracerTracesItsCaptionAndTheElapsedTime()
		{
			Log log = new Log();
			EnhancedTraceListener listener = new EnhancedTraceListener(log);
			try
			{
				using (new TimeTracer("sleeping"))
					Thread.Sleep(50);
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
			long index = -1;
			string message = log.GetNewMessages(ref index)[0].Message;
			Assert.StartsWith("sleeping: ", message);
			// The message is the caption, a colon and a space, then TimeSpan text that parses
			// back. A 50 ms sleep must show between 45 and 5000 ms.
			TimeSpan elapsed = TimeSpan.Parse(message.Substring("sleeping: ".Length));
			Assert.InRange(elapsed.TotalMilliseconds, 45, 5000);
		}

		[Fact]
		public void IpTurnsIntoAnUnsignedNumberAndBackAndIntervalsSpanTheirPrefix()
		{
			// Octets go high to low, 192, 168, 10 and 7 becoming C0, A8, 0A and 07. The result,
			// 3232238087, fits a long but not an int.
			long number = IpHlp.Ip2Long(IPAddress.Parse("192.168.10.7"));
			Assert.Equal(0xC0A80A07L, number);
			Assert.Equal("192.168.10.7", IpHlp.Long2Ip(number).ToString());
			// A /24 prefix spans .0 to .255. A /32 prefix, or no prefix at all, gives a
			// single-address interval.
			Assert.Equal(new string[] { "10.1.2.0", "10.1.2.255" }, Array.ConvertAll(IpHlp.GetIpInterval("10.1.2.0/24"), a => a.ToString()));
			Assert.Equal(new string[] { "10.1.2.9", "10.1.2.9" }, Array.ConvertAll(IpHlp.GetIpInterval("10.1.2.9/32"), a => a.ToString()));
			Assert.Equal(new string[] { "10.1.2.9", "10.1.2.9" }, Array.ConvertAll(IpHlp.GetIpInterval("10.1.2.9"), a => a.ToString()));
		}

		[Fact]
		public void AppDomainHlpLoadsAnAssemblyIntoANewDomainAndUnloadsIt()
		{
			AppDomain created;
			using (AppDomainHlp hlp = new AppDomainHlp())
			{
				// The assembly loads into the named domain, and disposing the helper unloads it,
				// so touching the domain afterwards throws AppDomainUnloadedException.
				hlp.LoadAppDomain("TestDomain");
				created = hlp.Domain;
				Assert.Equal("FenlaVio.Library", hlp.LoadAssembly(typeof(IpHlp).Assembly.Location).GetName().Name);
				Assert.Equal("TestDomain", created.FriendlyName);
			}
			Assert.Throws<AppDomainUnloadedException>(() => created.FriendlyName);

			// a domain handed in is the one used, and unloaded with the helper
			AppDomain given = AppDomain.CreateDomain("GivenDomain");
			using (AppDomainHlp hlp = new AppDomainHlp(given))
				Assert.Same(given, hlp.Domain);
			Assert.Throws<AppDomainUnloadedException>(() => given.FriendlyName);
		}

		[Fact]
		public void SourceNodeGivesLeafPathsOfIdsNamesAndTypedValues()
		{
			XmlDocument doc = new XmlDocument();
			// Paths are built from name attributes, while displayName only sets Name. The leaves
			// are b and c under a, plus the childless d.
			doc.LoadXml("<options><node name='a'><node name='b' displayName='Bee' ValueType='System.Int32' Value='42'/><node name='c' Value='x'/></node><node name='d'/></options>");
			string[][] paths = SourceNode.ToFullNames(doc.DocumentElement);
			Assert.Equal(new string[] { "a>b", "a>c", "d" }, Array.ConvertAll(paths, p => string.Join(">", p)));
			SourceNode b = SourceNode.FromXml(doc.DocumentElement).Childs[0].Childs[0];
			Assert.Equal("Bee", b.Name);
			// ValueType makes 42 an Int32. Without it, Value stays the string x.
			Assert.Equal(42, b.Value);
			Assert.Equal("x", SourceNode.FromXml(doc.DocumentElement).Childs[0].Childs[1].Value);
			// The node passed in acts as the root and is not part of any path, so a childless node
			// yields none.
			Assert.Empty(SourceNode.ToFullNames(doc.DocumentElement.SelectSingleNode("node[@name='d']")));
		}

		[Fact]
		public void LocalizedEnumConverterShowsDisplayNamesAndReadsThemBack()
		{
			PropertyContext context = new PropertyContext(new AccessHolder(), "Access");
			TypeConverter converter = context.PropertyDescriptor.Converter;
			Assert.IsType<LocalizedEnumConverter>(converter);
			// The display text for ReadWriteable converts back to the same value.
			Assert.Equal("Для чтения, для записи", converter.ConvertTo(context, null, OpcAccessRights.ReadWriteable, typeof(string)));
			Assert.Equal(OpcAccessRights.ReadWriteable, converter.ConvertFrom(context, null, "Для чтения, для записи"));
			// A member name is read when no display name matches; a value that names no field shows as its number.
			Assert.Equal(OpcAccessRights.Writeable, converter.ConvertFrom(context, null, "Writeable"));
			Assert.Equal("8", converter.ConvertTo(context, null, (OpcAccessRights)8, typeof(string)));
			// GetDisplayValue is the static form, taking the enum type and a value.
			Assert.Equal("Item Description", LocalizedEnumConverter.GetDisplayValue(typeof(OpcProps), OpcProps.Desc));
		}

		[Fact]
		public void BZip2DecompressesWhatItCompressed()
		{
			byte[] data = new byte[20000];
			// The fixed seed makes the 20000 bytes the same on every run.
			new Random(7).NextBytes(data);
			MemoryStream compressed = new MemoryStream();
			BZip2.Compress(new MemoryStream(data), compressed, 9);
			MemoryStream restored = new MemoryStream();
			// The compressed bytes go into a fresh stream, so decompression reads from position
			// zero rather than from the end that compressing left.
			BZip2.Decompress(new MemoryStream(compressed.ToArray()), restored);
			Assert.Equal(data, restored.ToArray());
		}

		[Fact]
		public void NextBetweenTakesBoundsInEitherOrderWithTheLargerExclusive()
		{
			Random rnd = new Random(1);
			// Bounds given high first, 5 then 2, still yield only 2, 3 or 4: the smaller bound is
			// inclusive and the larger exclusive.
			for (int i = 0; i < 200; i++)
				Assert.InRange(RandomHlp.NextBetween(rnd, 5, 2), 2, 4);
		}

		[Fact]
		public void DeleteDirRemovesATreeWithReadOnlyFilesAndWriteAccessIsChecked()
		{
			string tree = Path.Combine(dir, "tree");
			Directory.CreateDirectory(Path.Combine(tree, "sub"));
			string writable = Path.Combine(tree, "writable.txt");
			string readOnly = Path.Combine(tree, "sub", "readonly.txt");
			File.WriteAllText(writable, "w");
			File.WriteAllText(readOnly, "r");
			// The read-only file sits inside sub, so DeleteDir has to remove a read-only file from
			// a subfolder to clear the tree.
			File.SetAttributes(readOnly, FileAttributes.ReadOnly);
			Assert.True(IOHlp.IsWriteAccess(writable));
			Assert.False(IOHlp.IsWriteAccess(readOnly));
			// A file that does not exist also counts as not writable.
			Assert.False(IOHlp.IsWriteAccess(Path.Combine(tree, "missing.txt")));
			IOHlp.DeleteDir(tree);
			Assert.False(Directory.Exists(tree));
		}

		[Fact]
		public void RectMergeBoundsBothAndSkipsThinOnes()
		{
			// The union of (0,0,10,10) and (5,5,10,10) spans 0 to 15 on both axes.
			Assert.Equal(new Rectangle(0, 0, 15, 15), RectHlp.Merge(new Rectangle(0, 0, 10, 10), new Rectangle(5, 5, 10, 10)));
			// The first rectangle has zero width and is skipped, so the result is just the second.
			Assert.Equal(new Rectangle(1, 2, 3, 4), RectHlp.Merge(new Rectangle[] { new Rectangle(3, 3, 0, 8), new Rectangle(1, 2, 3, 4) }));
			// When both rectangles have a zero side, the merge is NullRect.
			Assert.Equal(RectHlp.NullRect, RectHlp.Merge(new Rectangle(3, 3, 0, 8), new Rectangle(9, 9, 5, 0)));
		}
	}
}
