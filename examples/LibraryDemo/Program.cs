/*
 * Runs each helper of the library once in a work folder and prints what comes back. The sections
 * run in order: a size-limited message writer and merging of its files, trace output shown in a
 * control on a form, address conversion, timing read back from Logger.Current, loading and
 * unloading an application domain, an XML option tree, an enum converter, a BZip2 round trip, and
 * small random, file and rectangle helpers. Logger.Current is the shared state, fed by the
 * listener created at the start. Files are left in the work folder, and Main always returns 0.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using FenlaVio.Library;
using FenlaVio.Library.Logging;
using FenlaVio.Library.Opc;
using FenlaVio.Library.Xml;
using ICSharpCode.SharpZipLib.BZip2;

namespace LibraryDemo
{
	/// <summary>
	/// Calls each job of FenlaVio.Library once and prints what comes back.
	/// LibraryDemo.exe [work folder] [address] [interval]; the folder defaults to a new temp folder.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// The trace section runs a form with Application.Run, which Windows Forms expects on a
		/// single-threaded apartment thread.
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			// The "N" format gives 32 hex digits without dashes, so each run gets a new folder,
			// which is not removed afterwards.
			string dir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "LibraryDemo." + Guid.NewGuid().ToString("N"));
			string address = args.Length > 1 ? args[1] : "192.168.10.7";
			string interval = args.Length > 2 ? args[2] : "192.168.10.0/24";
			Directory.CreateDirectory(dir);
			Console.WriteLine("work folder: " + dir);
			// Created before the trace and TimeTracer sections; the instance is not kept in a
			// variable.
			new EnhancedTraceListener(Logger.Current);

			Section("MessagesToFileWriter and LogsMerger");
			string logDir = Path.Combine(dir, "logs");
			Directory.CreateDirectory(logDir);
			using (MessagesToFileWriter writer = new MessagesToFileWriter("messages.log", logDir))
			{
				// A small limit, so the fifteen messages of about 22 characters each can reach it
				// within the run; the listing before merging shows the files it left.
				writer.MaxFileSize = 100;
				for (int i = 1; i <= 15; i++)
					writer.AddMessage(string.Format("message {0:00} of the demo", i));
			}
			PrintFiles(logDir);
			// Merges the files matching the pattern into messages.log in the same folder.
			LogsMerger.MergeTempFiles("messages.*.log", "messages.log", logDir);
			Console.WriteLine("after merging the temp files:");
			PrintFiles(logDir);

			Section("EnhancedTraceListener -> Log -> AdvancedTraceControl");
			// Blocks until the form closes, about one second after it is shown.
			foreach (string line in ShowTraceControl("a Trace message for the control"))
				Console.WriteLine("  list: " + line);

			Section("IpHlp");
			long number = IpHlp.Ip2Long(System.Net.IPAddress.Parse(address));
			// A round trip: address to number and back.
			Console.WriteLine("{0} -> {1} -> {2}", address, number, IpHlp.Long2Ip(number));
			System.Net.IPAddress[] ends = IpHlp.GetIpInterval(interval);
			// Only the first two elements of the returned array are printed, as the ends of the
			// interval.
			Console.WriteLine("{0} -> {1} .. {2}", interval, ends[0], ends[1]);

			Section("TimeTracer");
			long index = -1;
			// The first call only moves index past messages logged so far, so the second call
			// lists just what TimeTracer wrote.
			Logger.Current.GetNewMessages(ref index);
			using (new TimeTracer("sleep 100 ms"))
				Thread.Sleep(100);
			foreach (TraceMessage message in Logger.Current.GetNewMessages(ref index))
				Console.WriteLine("  log: " + message);

			Section("AppDomainHlp");
			string assemblyFile = typeof(IpHlp).Assembly.Location;
			using (AppDomainHlp domain = new AppDomainHlp())
			{
				domain.LoadAppDomain("LibraryDemoDomain");
				// The domain reference is kept so that it can be touched after unloading.
				AppDomain created = domain.Domain;
				Console.WriteLine("domain {0} loaded {1}", created.FriendlyName, domain.LoadAssembly(assemblyFile).GetName().Name);
				domain.UnloadAppDomain();
				try
				{
					// Reading FriendlyName of an unloaded AppDomain throws
					// AppDomainUnloadedException.
					Console.WriteLine("still there: " + created.FriendlyName);
				}
				catch (AppDomainUnloadedException)
				{
					Console.WriteLine("domain unloaded");
				}
			}

			Section("SourceNode");
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<options><node name='port'><node name='number' ValueType='System.Int32' Value='502'/><node name='timeout' displayName='Timeout, ms' Value='3000'/></node><node name='trace'/></options>");
			foreach (string[] path in SourceNode.ToFullNames(doc.DocumentElement))
				Console.WriteLine("  " + string.Join(">", path));
			// Taking children in document order, this is the port node's number node, the one with
			// ValueType System.Int32 and Value 502.
			SourceNode number502 = SourceNode.FromXml(doc.DocumentElement).Childs[0].Childs[0];
			Console.WriteLine("{0}: {1} {2}", number502.Name, number502.Type, number502.Value);

			Section("LocalizedEnumConverter");
			AccessHolder holder = new AccessHolder();
			PropertyContext context = new PropertyContext(holder, "Access");
			// The converter is taken from the property descriptor, as a property grid would take
			// it; the printed type name shows which converter that is.
			TypeConverter converter = context.PropertyDescriptor.Converter;
			// A null culture is passed, and the string is converted back with ConvertFrom to check
			// the round trip.
			string shown = (string)converter.ConvertTo(context, null, OpcAccessRights.ReadWriteable, typeof(string));
			Console.WriteLine("{0} ({1}) shows as '{2}', back: {3}", OpcAccessRights.ReadWriteable, converter.GetType().Name, shown, converter.ConvertFrom(context, null, shown));

			Section("BZip2");
			string source = Path.Combine(dir, "data.txt");
			using (StreamWriter w = new StreamWriter(source))
				for (int i = 0; i < 200; i++)
					w.WriteLine("line {0} of the data to compress", i);
			using (FileStream input = File.OpenRead(source))
			using (FileStream output = File.Create(source + ".bz2"))
				BZip2.Compress(input, output, 9);
			using (FileStream input = File.OpenRead(source + ".bz2"))
			using (FileStream output = File.Create(source + ".out"))
				BZip2.Decompress(input, output);
			byte[] original = File.ReadAllBytes(source), restored = File.ReadAllBytes(source + ".out");
			// Equal Base64 strings mean equal byte arrays, so this compares the whole files.
			Console.WriteLine("{0} bytes -> {1} bytes compressed -> {2} bytes, same: {3}", original.Length, new FileInfo(source + ".bz2").Length, restored.Length, Convert.ToBase64String(original) == Convert.ToBase64String(restored));

			Section("RandomHlp, IOHlp, RectHlp");
			Random rnd = new Random();
			Console.Write("NextBetween(5, 2):");
			for (int i = 0; i < 10; i++)
				Console.Write(" " + RandomHlp.NextBetween(rnd, 5, 2));
			Console.WriteLine();
			string tree = Path.Combine(dir, "tree");
			Directory.CreateDirectory(Path.Combine(tree, "sub"));
			string readOnly = Path.Combine(tree, "sub", "readonly.txt");
			File.WriteAllText(readOnly, "x");
			// The read-only file gives IsWriteAccess a read-only case and leaves DeleteDir a tree
			// that holds a read-only file.
			File.SetAttributes(readOnly, FileAttributes.ReadOnly);
			Console.WriteLine("IsWriteAccess: data.txt {0}, readonly.txt {1}, missing {2}", IOHlp.IsWriteAccess(source), IOHlp.IsWriteAccess(readOnly), IOHlp.IsWriteAccess(Path.Combine(dir, "missing")));
			IOHlp.DeleteDir(tree);
			Console.WriteLine("DeleteDir: tree exists {0}", Directory.Exists(tree));
			Console.WriteLine("Merge {0} {1} = {2}", new Rectangle(0, 0, 10, 10), new Rectangle(5, 5, 10, 10), RectHlp.Merge(new Rectangle(0, 0, 10, 10), new Rectangle(5, 5, 10, 10)));
			Console.WriteLine("Merge with a thin one = {0}", RectHlp.Merge(new Rectangle[] { new Rectangle(3, 3, 0, 8), new Rectangle(1, 2, 3, 4) }));
			return 0;
		}

		static void Section(string name)
		{
			Console.WriteLine();
			Console.WriteLine("== " + name);
		}

		static void PrintFiles(string dir)
		{
			// Each file is read in full just to count its lines.
			foreach (string file in Directory.GetFiles(dir))
				Console.WriteLine("  {0} {1} bytes, {2} lines", Path.GetFileName(file), new FileInfo(file).Length, File.ReadAllLines(file).Length);
		}

		/// <summary>
		/// Shows an AdvancedTraceControl on a small form, traces the message and returns the list's
		/// lines once the control has shown it.
		/// </summary>
		public static string[] ShowTraceControl(string message)
		{
			Form form = new Form();
			form.Text = "AdvancedTraceControl";
			AdvancedTraceControl control = new AdvancedTraceControl();
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			ListBox list = null;
			// Only the control's direct children are searched; if there are several list boxes,
			// the last one wins.
			foreach (Control child in control.Controls)
				if (child is ListBox)
					list = (ListBox)child;
			// A Forms timer ticks on the message-loop thread, so Close runs on the form's own
			// thread.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 1000;
			// Stopping first makes the timer fire only once.
			closer.Tick += delegate { closer.Stop(); form.Close(); };
			// Tracing starts only after the form is shown, and the timer starts then, so the
			// control has a second to list the message.
			form.Shown += delegate { Trace.WriteLine(message); closer.Start(); };
			Application.Run(form);
			// Items are read after Application.Run returns but before Dispose.
			string[] lines = new string[list.Items.Count];
			for (int i = 0; i < lines.Length; i++)
				lines[i] = list.Items[i].ToString();
			form.Dispose();
			return lines;
		}
	}

	/// <summary>
	/// An object with an OpcAccessRights property, as a property grid would edit it.
	/// </summary>
	public class AccessHolder
	{
		OpcAccessRights access;

		public OpcAccessRights Access
		{
			get { return access; }
			set { access = value; }
		}
	}

	/// <summary>
	/// The context a property grid hands to a type converter: the object and its property.
	/// </summary>
	public class PropertyContext : ITypeDescriptorContext
	{
		object instance;
		PropertyDescriptor property;

		public PropertyContext(object instance, string propertyName)
		{
			this.instance = instance;
			// An unknown property name gives a null descriptor.
			property = TypeDescriptor.GetProperties(instance)[propertyName];
		}

		/// <summary>
		/// No container or services are offered. Change notifications do nothing, and
		/// OnComponentChanging always allows the change.
		/// </summary>
		public IContainer Container { get { return null; } }
		public object Instance { get { return instance; } }
		public PropertyDescriptor PropertyDescriptor { get { return property; } }
		public void OnComponentChanged() { }
		public bool OnComponentChanging() { return true; }
		public object GetService(Type serviceType) { return null; }
	}
}
