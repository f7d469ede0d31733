// Stands in for the OPC server's value types (InSAT.OPC), which are not in the repository: a value
// with its quality and time, and the OPC DA quality codes under the names the drivers use.
using System;

namespace InSAT.OPC
{
	public class OpcValue
	{
		private readonly object _value;
		private readonly OpcQuality _quality;
		private readonly DateTime _time;

		public OpcValue(object value, OpcQuality quality, DateTime time)
		{
			_value = value;
			_quality = quality;
			_time = time;
		}

		public object Value { get { return _value; } }
		public OpcQuality Quality { get { return _quality; } }
		public DateTime Time { get { return _time; } }
	}

	/// <summary>OPC DA quality (the low byte of the OPC quality word).</summary>
	public enum OpcQuality
	{
		BAD = 0x00,
		CONFIG_ERROR = 0x04,
		COMM_FAILURE = 0x18,
		OUT_OF_SERVICE = 0x1C,
		UNCERTAIN = 0x40,
		UNCERTAIN_EGU_EXCEEDED = 0x54,
		GOOD = 0xC0,

		BadCommFailure = COMM_FAILURE,
		OPC_QUALITY_CONFIG_ERROR = CONFIG_ERROR,
		OPC_QUALITY_COMM_FAILURE = COMM_FAILURE,
		OPC_QUALITY_UNCERTAIN = UNCERTAIN,
		OPC_QUALITY_EGU_EXCEEDED = UNCERTAIN_EGU_EXCEEDED,
		OPC_QUALITY_GOOD = GOOD
	}
}
