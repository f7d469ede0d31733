// Stands in for the OPC server's driver SDK (InSAT.MasterOpc.Common), which is not in the
// repository: the interfaces a driver plug-in implements and the host services it calls, with the
// members the drivers (014, 015) and the HDA parts (008, 010) use.
using System;
using InSAT.OPC;

namespace InSAT.MasterOpc.Common
{
	/// <summary>The class the host creates from a driver assembly.</summary>
	public interface IDriverFactory
	{
		IServices Services { get; set; }
		IDescriptionGenerator CreateGenerator();
		IDriver CreateDriver();
	}

	/// <summary>Gives the driver's variable map (an XML Config document).</summary>
	public interface IDescriptionGenerator
	{
		string Description { get; }
	}

	/// <summary>One element of the driver's tree; the host adds children to it.</summary>
	public interface IDriverElement
	{
		IDriverElement AddChild(IElementOptions options, IItemCallback callback);
		void RemoveChild(IDriverElement element);
	}

	/// <summary>The driver root.</summary>
	public interface IDriver : IDriverElement, IDisposable
	{
		void Start();
		void Stop();
	}

	/// <summary>What the host's configuration says about one element.</summary>
	public interface IElementOptions
	{
		string Kind { get; }
		IPropertyCollection Properties { get; }
	}

	public interface IPropertyCollection
	{
		/// <summary>The property of that name, or null.</summary>
		IProperty Find(string name);
	}

	public interface IProperty
	{
		string Name { get; }
		object Value { get; }
	}

	/// <summary>The host's side of one element: values pushed by the driver and the period asked.</summary>
	public interface IItemCallback
	{
		void OnData(OpcValue value);
		TimeSpan SubscribePeriod { get; }
	}

	/// <summary>An element whose current value the host reads, writes and subscribes to.</summary>
	public interface IRuntimeElement
	{
		void Read(IReadAnswer reading);
		void Write(object value, IWriteAnswer writing);
		void OnChange();
	}

	/// <summary>An element with history.</summary>
	public interface IHistoricRuntimeElement
	{
		void Read(DateTime startTime, DateTime endTime, IHistorianReadAnswer reading);
		IHistoricAdvising Advise(DateTime startTime, IHistoricAdviseAnswer reading);
	}

	public interface IReadAnswer
	{
		void OnRead(OpcValue value);
		/// <summary>The read failed with this result code.</summary>
		void OnRead(int result);
	}

	public interface IWriteAnswer
	{
		void OnWrite(int result);
	}

	public interface IHistorianReadAnswer
	{
		void OnRead(OpcValue[] values);
		void OnRead(int result);
	}

	public interface IHistoricAdviseAnswer
	{
		void OnRead(OpcValue[] values);
		void OnRead(int result);
	}

	/// <summary>A running history subscription, returned by Advise.</summary>
	public interface IHistoricAdvising
	{
		void Cancel();
		void Update();
	}

	public interface IServices
	{
		ILogger Logger { get; }
	}

	public interface ILogger
	{
		void AddMessage(string message);
		void AddFrame(byte[] frame, FrameKind kind);
	}

	/// <summary>Direction of an exchange frame handed to the logger.</summary>
	public enum FrameKind
	{
		MY_SEND,
		MY_RECEIVED
	}

	public enum DataUsage
	{
		In,
		Out,
		InOut
	}

	/// <summary>
	/// Marks a settings field the host's configurator shows: its usage, a hint, a default value and
	/// limits. The host only reads it back.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class DataExchangeAttribute : Attribute
	{
		public DataUsage Usage;
		public string Hint;
		public object DefaultValue;
		public int[] Limits;

		public DataExchangeAttribute(DataUsage usage, int defaultValue, int minValue, int maxValue, int minLength, int maxLength, string hint)
			: this(usage, hint, defaultValue, new int[] { minValue, maxValue, minLength, maxLength })
		{
		}

		public DataExchangeAttribute(DataUsage usage, string hint, string defaultValue, int minValue, int minLength, int maxLength, string mask)
			: this(usage, hint, defaultValue, new int[] { minValue, minLength, maxLength })
		{
		}

		public DataExchangeAttribute(DataUsage usage, string hint, int defaultValue, int minValue, int maxValue, int minLength, int maxLength, string mask)
			: this(usage, hint, defaultValue, new int[] { minValue, maxValue, minLength, maxLength })
		{
		}

		private DataExchangeAttribute(DataUsage usage, string hint, object defaultValue, int[] limits)
		{
			Usage = usage;
			Hint = hint;
			DefaultValue = defaultValue;
			Limits = limits;
		}
	}
}
