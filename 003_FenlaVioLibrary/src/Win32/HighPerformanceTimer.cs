using System;
using System.Diagnostics;

namespace FenlaVio.Library.Win32
{
	/// <summary>
	/// Точный таймер на Stopwatch: Start, Stop и прошедшее между ними время
	/// </summary>
	public class HighPerformanceTimer
	{
		long startTime;
		long stopTime;

		/// <summary>
		/// Current tick count of the high-resolution counter.
		/// </summary>
		public static long Now
		{
			get { return Stopwatch.GetTimestamp(); }
		}

		public void Start()
		{
			startTime = Now;
		}

		public void Stop()
		{
			stopTime = Now;
		}

		/// <summary>
		/// Time between the last Start and Stop.
		/// </summary>
		public TimeSpan Duration
		{
			get { return TimeSpan.FromSeconds((double)(stopTime - startTime) / Stopwatch.Frequency); }
		}
	}
}
