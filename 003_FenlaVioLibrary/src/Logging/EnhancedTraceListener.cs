/*
 * Routes System.Diagnostics trace output into a Log and echoes it to standard error. The
 * constructor adds the instance to Trace.Listeners, so constructing one is enough for Trace calls
 * to reach it. Each write wraps its input in a TraceMessage, passes it to Log.ProcessNewMessage,
 * then prints it.
 */
namespace FenlaVio.Library.Logging {
	using System;
	using System.Diagnostics;

	public class EnhancedTraceListener : TraceListener {
		Log log;
		public EnhancedTraceListener(Log log) {
			this.log = log;
			// Every new instance registers again, so two instances receive each message twice.
			Trace.Listeners.Add(this);
		}

		public override void Write(String message) {
			var tm = new TraceMessage(message);
			this.log.ProcessNewMessage(tm);
			// String overloads print time and text themselves; the object overloads rely on
			// TraceMessage.ToString.
			Console.Error.Write("{0}:{1}", tm.MessageTime, tm.Message);
		}
		public override void WriteLine(String message) {
			var tm = new TraceMessage(message);
			this.log.ProcessNewMessage(tm);
			Console.Error.WriteLine("{0}:{1}", tm.MessageTime, tm.Message);
		}
		public override void Write(Object o) {
			// An object that is already a TraceMessage is passed on as is instead of being wrapped
			// again.
			var tm = o as TraceMessage ?? new TraceMessage(o);
			this.log.ProcessNewMessage(tm);
			Console.Error.Write(tm.ToString());
		}
		public override void WriteLine(Object o) {
			var tm = o as TraceMessage ?? new TraceMessage(o);
			this.log.ProcessNewMessage(tm);
			Console.Error.WriteLine(tm.ToString());
		}

	}
}
