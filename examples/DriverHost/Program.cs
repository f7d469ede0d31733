// Plays the OPC server's part for one driver plug-in (the server is not in the repository): loads
// the driver assembly, builds the element tree from a configuration file, starts the driver, runs
// the message loop, makes the reads, writes and history reads asked for, prints what comes back.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using InSAT.MasterOpc.Common;

namespace DriverHost
{
	static class Program
	{
		static TextWriter _out = Console.Out;
		static Hashtable _elements = new Hashtable();
		static ArrayList _subscribed = new ArrayList();
		static Hashtable _advisings = new Hashtable();

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: DriverHost.exe <driver assembly> <configuration.xml>");
				return 2;
			}
			IDriverFactory factory = CreateFactory(Assembly.LoadFrom(args[0]));
			factory.Services = new HostServices(_out);
			_out.WriteLine("== Description");
			_out.WriteLine(factory.CreateGenerator().Description);

			XmlDocument config = new XmlDocument();
			config.Load(args[1]);
			IDriver driver = factory.CreateDriver();
			_out.WriteLine("== Elements");
			AddChildren(driver, config.DocumentElement, "");

			_out.WriteLine("== Start");
			try
			{
				driver.Start();
			}
			catch (Exception e)
			{
				Print("Start refused: " + e.Message);
				driver.Dispose();
				return 1;
			}
			Print("started");
			foreach (IRuntimeElement element in _subscribed)
				element.OnChange();

			foreach (XmlNode node in config.DocumentElement.ChildNodes)
				if (node is XmlElement && node.Name != "Element")
					Schedule((XmlElement)node);

			string seconds = config.DocumentElement.GetAttribute("seconds");
			System.Windows.Forms.Timer exit = new System.Windows.Forms.Timer();
			exit.Interval = (int)(double.Parse(seconds == "" ? "5" : seconds, System.Globalization.CultureInfo.InvariantCulture) * 1000);
			exit.Tick += delegate { exit.Stop(); Application.ExitThread(); };
			exit.Start();
			Application.Run();

			_out.WriteLine("== Stop");
			lock (_advisings)
				foreach (IHistoricAdvising advising in _advisings.Values)
					advising.Cancel();
			try
			{
				driver.Stop();
				driver.Dispose();
			}
			catch (Exception e)
			{
				Print("Stop failed: " + e.GetType().Name + " " + e.Message);
				return 1;
			}
			Print("stopped");
			return 0;
		}

		static IDriverFactory CreateFactory(Assembly driver)
		{
			foreach (Type type in driver.GetTypes())
				if (typeof(IDriverFactory).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
					return (IDriverFactory)Activator.CreateInstance(type);
			throw new InvalidOperationException("No IDriverFactory in " + driver.Location);
		}

		/// <summary>
		/// Adds each &lt;Element kind="..." name="..." [subscribe="hh:mm:ss"]&gt; below parent; a refused
		/// element is printed with the driver's message and its children are skipped.
		/// </summary>
		static void AddChildren(IDriverElement parent, XmlElement node, string path)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				XmlElement e = child as XmlElement;
				if (e == null || e.Name != "Element")
					continue;
				string name = path + "/" + e.GetAttribute("name");
				TimeSpan period = e.HasAttribute("subscribe") ? TimeSpan.Parse(e.GetAttribute("subscribe")) : TimeSpan.Zero;
				IDriverElement added;
				try
				{
					added = parent.AddChild(ElementOptions.FromXml(e), new ItemCallback(name, period, _out));
				}
				catch (Exception ex)
				{
					Print(string.Format("{0} ({1}) refused: {2}", name, e.GetAttribute("kind"), ex.Message));
					continue;
				}
				Print(string.Format("{0} ({1}) added", name, e.GetAttribute("kind")));
				// the container's part: a device's ActiveX helper gets its (stand-in) module
				DeviceModules.AxContainer.AttachControls(added);
				_elements[name] = added;
				if (period != TimeSpan.Zero && added is IRuntimeElement)
					_subscribed.Add(added);
				AddChildren(added, e, name);
			}
		}

		/// <summary>
		/// &lt;Read item at/&gt;, &lt;Write item type value at/&gt;, &lt;HistoryRead item start end at/&gt;,
		/// &lt;Advise item start at/&gt;, &lt;Cancel item at/&gt; (of the item's advise): made "at" seconds
		/// after Start on a worker thread, as a server's client threads make them.
		/// </summary>
		static void Schedule(XmlElement op)
		{
			string at = op.GetAttribute("at");
			int due = (int)(double.Parse(at == "" ? "0" : at, System.Globalization.CultureInfo.InvariantCulture) * 1000);
			System.Threading.Timer timer = null;
			timer = new System.Threading.Timer(delegate { timer.Dispose(); Run(op); }, null, due, Timeout.Infinite);
		}

		static void Run(XmlElement op)
		{
			string name = op.GetAttribute("item");
			IDriverElement element = (IDriverElement)_elements[name];
			HostAnswer answer = new HostAnswer(name, _out);
			try
			{
				if (element == null)
					throw new ArgumentException("no element " + name);
				Print(op.Name + " " + name);
				switch (op.Name)
				{
					case "Read":
						((IRuntimeElement)element).Read(answer);
						break;
					case "Write":
						((IRuntimeElement)element).Write(ElementProperty.Parse(op.GetAttribute("type"), op.GetAttribute("value")), answer);
						break;
					case "HistoryRead":
						((IHistoricRuntimeElement)element).Read(DateTime.Parse(op.GetAttribute("start")), DateTime.Parse(op.GetAttribute("end")), answer);
						break;
					case "Advise":
						IHistoricAdvising advising = ((IHistoricRuntimeElement)element).Advise(DateTime.Parse(op.GetAttribute("start")), answer);
						if (advising != null)
							lock (_advisings)
								_advisings[name] = advising;
						break;
					case "Cancel":
						lock (_advisings)
						{
							((IHistoricAdvising)_advisings[name]).Cancel();
							_advisings.Remove(name);
						}
						break;
					default:
						throw new ArgumentException("unknown operation " + op.Name);
				}
			}
			catch (ThreadAbortException)
			{
				Print(op.Name + " " + name + ": no answer before the host ended");
			}
			catch (Exception e)
			{
				Print(op.Name + " " + name + " failed: " + e.Message);
			}
		}

		static void Print(string text)
		{
			lock (_out)
				_out.WriteLine(text);
		}
	}
}
