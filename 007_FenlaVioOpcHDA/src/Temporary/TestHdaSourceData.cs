/*
 * Implements the processing interfaces with calls that answer at once on the calling thread. Every
 * read and advise hands the reading an empty OpcHdaItem with result 0, and attribute reads return
 * an attribute with ID 0. TestProcessing keeps every registered item in a public list, and
 * Unregister removes the item from that list.
 */
using System;
using System.Collections;
using FenlaVio.Library;
using FenlaVio.Opc.Hard;
using InSAT.OPC;

namespace FenlaVio.Opc.HDA.Temporary
{
	public class TestProcessing: IHdaProcessing
	{
		#region IHdaProcessing Members

		public  IHdaProcessingItem RegisterItem(IHdaClientItem client)
		{
			IHdaProcessingItem item = new TestProcessingItem(client,this);
			Items.Add(item);
			return item;
		}
		/// <summary>
		/// Gives no aggregate registry. If that null becomes an HdaServerItem's Aggregates, the
		/// processed transactions report 0x80070057 for the item.
		/// </summary>
		public  IHdaRegisteredAggregates RegisterAggregates(IHdaClientItem client)
		{
			return null;
		}
		#endregion
		public ArrayList Items = new ArrayList();
	}
	public class OpcHdaItemGenerator
	{
		public OpcHdaItemGenerator()
		{
		}
		public static OpcHdaItem CreateOpcHdaItem()
		{
			OpcHdaItem item = new OpcHdaItem();
			return item;
		}
	}
	public class TestProcessingItem: IHdaProcessingItem
	{
		#region IHdaProcessingItem Members
		public TestProcessingItem(IHdaClientItem client, TestProcessing proc)
		{
			this.client = client;
			this.proc = proc;
		}
		IHdaClientItem client;
		TestProcessing proc;
		private OpcHdaAttribute SimpleGetAttribute(int id)
		{
			OpcHdaAttribute attribute = new OpcHdaAttribute();
			attribute.Id = id;
			return attribute;
		}
		private void SimpleRead(IHdaReading reading)
		{
			OpcHdaItem item = OpcHdaItemGenerator.CreateOpcHdaItem();
			// The callback runs before the read call returns, so a ReadTransaction has counted
			// every item by the time Start ends.
			reading.OnRead(item, 0);
		}
		#region IHdaProcessingItem Members

		public void ReadAtTime(DateTime timeStamp, IHdaReading reading)
		{
			SimpleRead(reading);
		}

		public void Unadvise(object o)
		{}

		public object AdviseProcessed(DateTime startTime, TimeSpan resampleInterval, int numIntervals, Aggregate aggregate, IHdaReading reading)
		{
			SimpleRead(reading);
			return null;
		}

		public void ReadRaw(DateTime startTime, DateTime endTime, bool bounds, int maxValues, IHdaReading reading)
		{
			SimpleRead(reading);
		}

		public void ReadProcessed(DateTime startTime, DateTime endTime, TimeSpan resampleInterval, Aggregate aggregate, IHdaReading reading)
		{
			SimpleRead(reading);
		}

		/// <summary>
		/// The null handle is what AdviseTransaction.Cancel later passes to Unadvise, which here
		/// does nothing.
		/// </summary>
		public object AdviseRaw(DateTime startTime, TimeSpan updateInterval, IHdaReading reading)
		{
			SimpleRead(reading);
			return null;
		}

		public bool IsReadable
		{
			get{return true;}
		}

		public void ReadAttribute(DateTime startTime, DateTime endTime, int attributeId, IHdaAttributeReading reading)
		{
			// Every attribute gets ID 0 whatever attributeId was asked for.
			OpcHdaAttribute attribute = SimpleGetAttribute(0);
			reading.OnReadAttribute(attribute);
		}

		public void Unregister()
		{
			proc.Items.Remove(this);
		}

		public void ReadModified(DateTime startTime, DateTime endTime, int maxValues,IHdaReading reading)
		{
			SimpleRead(reading);
		}

		#endregion
		#endregion
	}
}
