/*
 * Lets a caller wait in place for an asynchronous HDA reply. The object hands itself out as the
 * event firer, a subclass stores the reply in an overridden Fire method, and WaitAndGetRes polls
 * until the subclass reports it is ready. Fire methods that are not overridden do nothing.
 */
using System;
using FenlaVio.Opc.Hard;
using System.Threading;
using System.Windows.Forms;

namespace FenlaVio.Opc.HDA
{
	public abstract class SyncCycle : ISyncCycle, IOpcHdaEventsFirer
	{
		private static TimeSpan SleepPeriod = TimeSpan.FromMilliseconds(10);

		public IOpcHdaEventsFirer Firer
		{
			get { return this; }
		}

		protected abstract bool IsReadyToReturn
		{
			get;
		}

		protected abstract object Result
		{
			get;
		}

		public object WaitAndGetRes()
		{
			// Pumps Windows messages and sleeps 10 ms per pass, so replies delivered on this
			// thread can still arrive. After 500 seconds it throws instead.
			DateTime dt = DateTime.Now;
 
			do
			{
				if(IsReadyToReturn) 
					return Result;

				Application.DoEvents();
				Delay();
			}
			while(!(dt.AddSeconds(500d)  < DateTime.Now));

			throw new Exception("Превышено время ожидания ответа");
		}

		private void Delay()
		{
			Thread.Sleep(SleepPeriod);
		}

		public virtual void FireCancelComplete(HdaCancelEventArgs e) 
		{
		}

		public virtual void FireDataChange(HdaDataEventArgs e)
		{
		}

		public virtual void FireReadComplete(HdaDataEventArgs e)
		{
		}

		public virtual void FireReadAttributesComplete(HdaReadAttributesEventsArgs e)
		{
		}
	}
}
