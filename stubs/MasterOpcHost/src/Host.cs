// Stands in for the OPC server's own side of the driver SDK (not in the repository), kept plain:
// a logger that prints each message and frame, element options read from a configuration file,
// an item callback and answers that print what the driver hands back.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using InSAT.OPC;

namespace InSAT.MasterOpc.Common
{
	public class HostLogger : ILogger
	{
		private readonly TextWriter _out;

		public HostLogger(TextWriter output)
		{
			_out = output;
		}

		public void AddMessage(string message)
		{
			lock (_out)
				_out.WriteLine("[log] " + message);
		}

		public void AddFrame(byte[] frame, FrameKind kind)
		{
			lock (_out)
				_out.WriteLine("[frame {0}] {1}", kind, BitConverter.ToString(frame).Replace("-", " "));
		}
	}

	public class HostServices : IServices
	{
		private readonly ILogger _logger;

		public HostServices(TextWriter output)
		{
			_logger = new HostLogger(output);
		}

		public ILogger Logger { get { return _logger; } }
	}

	public class ElementProperty : IProperty
	{
		private readonly string _name;
		private readonly object _value;

		public ElementProperty(string name, object value)
		{
			_name = name;
			_value = value;
		}

		public string Name { get { return _name; } }
		public object Value { get { return _value; } }

		/// <summary>Converts a configuration text to the named type (string when none is named).</summary>
		public static object Parse(string type, string text)
		{
			switch (type ?? "string")
			{
				case "string": return text;
				case "int": return int.Parse(text, CultureInfo.InvariantCulture);
				case "short": return short.Parse(text, CultureInfo.InvariantCulture);
				case "ushort": return ushort.Parse(text, CultureInfo.InvariantCulture);
				case "byte": return byte.Parse(text, CultureInfo.InvariantCulture);
				case "uint": return uint.Parse(text, CultureInfo.InvariantCulture);
				case "long": return long.Parse(text, CultureInfo.InvariantCulture);
				case "float": return float.Parse(text, CultureInfo.InvariantCulture);
				case "double": return double.Parse(text, CultureInfo.InvariantCulture);
				case "bool": return bool.Parse(text);
				case "timespan": return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
				case "datetime": return DateTime.Parse(text, CultureInfo.InvariantCulture);
				default: throw new FormatException("Unknown property type: " + type);
			}
		}
	}

	public class PropertyCollection : IPropertyCollection
	{
		private readonly ArrayList _items = new ArrayList();

		public void Add(IProperty property)
		{
			_items.Add(property);
		}

		public IProperty Find(string name)
		{
			foreach (IProperty p in _items)
				if (p.Name == name)
					return p;
			return null;
		}
	}

	public class ElementOptions : IElementOptions
	{
		private readonly string _kind;
		private readonly PropertyCollection _properties = new PropertyCollection();

		public ElementOptions(string kind)
		{
			_kind = kind;
		}

		public string Kind { get { return _kind; } }
		public IPropertyCollection Properties { get { return _properties; } }

		public ElementOptions Add(string name, object value)
		{
			_properties.Add(new ElementProperty(name, value));
			return this;
		}

		/// <summary>
		/// Reads &lt;Element kind="..."&gt; with its &lt;Property name="..." type="..." value="..."/&gt;
		/// children (the type is one ElementProperty.Parse knows, string when absent).
		/// </summary>
		public static ElementOptions FromXml(XmlElement element)
		{
			ElementOptions options = new ElementOptions(element.GetAttribute("kind"));
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement p = node as XmlElement;
				if (p == null || p.Name != "Property")
					continue;
				string type = p.HasAttribute("type") ? p.GetAttribute("type") : null;
				options.Add(p.GetAttribute("name"), ElementProperty.Parse(type, p.GetAttribute("value")));
			}
			return options;
		}
	}

	/// <summary>Prints values as "name what: value quality time".</summary>
	public class HostPrinter
	{
		protected readonly string _name;
		protected readonly TextWriter _out;

		public HostPrinter(string name, TextWriter output)
		{
			_name = name;
			_out = output;
		}

		public static string Format(OpcValue value)
		{
			if (value == null)
				return "null";
			object v = value.Value;
			string text = v is Array ? "[" + Join((Array)v) + "]" : Convert.ToString(v, CultureInfo.InvariantCulture);
			return string.Format(CultureInfo.InvariantCulture, "{0} quality=0x{1:X2} time={2:yyyy-MM-dd HH:mm:ss}",
				text, (int)value.Quality, value.Time);
		}

		private static string Join(Array values)
		{
			StringBuilder sb = new StringBuilder();
			foreach (object o in values)
				sb.Append(sb.Length > 0 ? ", " : "").Append(Convert.ToString(o, CultureInfo.InvariantCulture));
			return sb.ToString();
		}

		protected void Print(string what, string text)
		{
			lock (_out)
				_out.WriteLine("{0} {1}: {2}", _name, what, text);
		}
	}

	public class ItemCallback : HostPrinter, IItemCallback
	{
		private readonly TimeSpan _period;

		public ItemCallback(string name, TimeSpan subscribePeriod, TextWriter output)
			: base(name, output)
		{
			_period = subscribePeriod;
		}

		public TimeSpan SubscribePeriod { get { return _period; } }

		public void OnData(OpcValue value)
		{
			Print("OnData", Format(value));
		}
	}

	/// <summary>One answer object for reads, writes, history reads and history advising.</summary>
	public class HostAnswer : HostPrinter, IReadAnswer, IWriteAnswer, IHistorianReadAnswer, IHistoricAdviseAnswer
	{
		public HostAnswer(string name, TextWriter output)
			: base(name, output)
		{
		}

		public void OnRead(OpcValue value)
		{
			Print("OnRead", Format(value));
		}

		public void OnRead(OpcValue[] values)
		{
			Print("OnRead", values.Length + " values");
			foreach (OpcValue v in values)
				Print("  value", Format(v));
		}

		public void OnRead(int result)
		{
			Print("OnRead", string.Format("result 0x{0:X8}", result));
		}

		public void OnWrite(int result)
		{
			Print("OnWrite", string.Format("result 0x{0:X8}", result));
		}
	}
}
