/*
 * Holds the callback receivers that processing items fill with read results. A read reading stores
 * its values and result, then reports itself to an ITransactionCounter; for a ReadTransaction that
 * counter throws OverIncrementException once every item has been counted. An advise reading
 * instead stores batches until the transaction drains them with GetAndClearValues, which also
 * keeps send statistics. Result starts at E_FAIL, so an item whose callback never came reports
 * failure.
 */
namespace FenlaVio.Opc.HDA
{
	using System;
	using System.Collections;
	using FenlaVio.Library;
	using FenlaVio.Opc.Hard;
	public class OverIncrementException : Exception
	{
		public OverIncrementException(int count):base(string.Format("Лишний OnIncrement: Количество переменных уже равно количеству OnRead-ов {0}",count))
		{
		}
	}
	public class HdaAttributeReading :IHdaAttributeReading
	{
		#region Vars
		public OpcHdaAttribute Attribute;
		#endregion
		public HdaAttributeReading(ITransactionCounter counter)
		{
			this.counter = counter;
		}

		
		#region IHdaAttributeReading Members

		/// <summary>
		/// The attribute is stored before the counter moves, so once ReadAttributesTransaction sees
		/// enough increments, SendData finds the attribute already set.
		/// </summary>
		public void OnReadAttribute(OpcHdaAttribute attribute)
		{
			Attribute = attribute;
			counter.OnIncrement(this);
			TraceHlp.WriteMethod();
		}
		private ITransactionCounter counter;

		#endregion
	}
	public abstract class HdaReading:IHdaReading
	{
		#region Vars
		public OpcHdaValues Values;
		public int Result = ResultCode.E_FAIL;
		#endregion
		public HdaReading(int clientHandle)
		{	
			_clientHandle = clientHandle;
		}

		#region IHdaReading Members

		public int ClientHandle
		{
			get { return _clientHandle; }
		}

		/// <summary>
		/// Result and Values are set before OnReadComplete, so a counting subclass reports the
		/// reading only when both are in place.
		/// </summary>
		public virtual void OnRead(OpcHdaValues values, int result)
		{
			TraceHlp.WriteArgs(string.Format("Count: {0}",values==null?"<null>":values.Values.Length.ToString()), result);
			Result = result;
			Values = values;
			OnReadComplete();
		}
		protected abstract void OnReadComplete();
		#endregion
		protected int _clientHandle;
	}

	public class ReadTransactionReading:HdaReading 
	{
		private ITransactionCounter counter;
		public ReadTransactionReading(ITransactionCounter counter,int clientHandle):base(clientHandle)
		{
			this.counter = counter;
		}
		protected override void OnReadComplete()
		{
			counter.OnIncrement(this);
		}
	}
	public class AdviseTransactionReading : HdaReading
	{
		#region Vars
		public int SendValueCount = 0;
		public int SendCount = 0;
		public DateTime LastSendTime = DateTime.MinValue;
		#endregion
		public AdviseTransactionReading(int clientHandle):base(clientHandle)
		{			
		}
		public void Reset()
		{
			Result = ResultCode.E_FAIL;
			Values = null;
			valueArchive.Clear();
		}
		/// <summary>
		/// Keeps only the latest result code but appends each non-null batch. It never calls
		/// OnReadComplete, so nothing is counted.
		/// </summary>
		public override void OnRead(OpcHdaValues values, int result)
		{
			TraceHlp.WriteArgs(string.Format("Count: {0}",values==null?"<null>":values.Values.Length.ToString()), result);
			Result = result;
			if(values != null)
				valueArchive.Add(values);
		}
		/// <summary>
		/// True only when at least one non-null batch has arrived since the last GetAndClearValues.
		/// </summary>
		public bool IsRead
		{
			get{return valueArchive != null && valueArchive.Count != 0;}
		}
		protected override void OnReadComplete()
		{
		}
		/// <summary>
		/// Joins the stored batches in arrival order and empties the store. For batches of 3 and 2
		/// values the result holds 5 values, SendValueCount grows by 5 and SendCount by 1. With no
		/// batches it returns empty arrays and still increments SendCount.
		/// </summary>
		public OpcHdaValues GetAndClearValues()
		{
			ArrayList timeStamps = new ArrayList();
			ArrayList qualities = new ArrayList();
			ArrayList values = new ArrayList();
			foreach(OpcHdaValues archive in valueArchive)
			{
				timeStamps.AddRange(archive.TimeStamps);
				qualities.AddRange(archive.Qualities);
				values.AddRange(archive.Values);
			}
			OpcHdaValues result = new OpcHdaValues((DateTime[])timeStamps.ToArray(typeof(System.DateTime)),(int[])qualities.ToArray(typeof(int)),(object[])values.ToArray(typeof(System.Object)));
			valueArchive.Clear();
			SendValueCount += result.Values.Length;
			SendCount++;
			if(result.TimeStamps.Length > 0)
				LastSendTime = result.TimeStamps[result.TimeStamps.Length-1];
			return result;
		}

		private ArrayList valueArchive = new ArrayList();
	}
}
