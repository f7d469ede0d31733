using InSAT.OPC;
using FenlaVio.Library.Com;
using FenlaVio.Library;
using FenlaVio.Opc.Hard;
using System.Windows.Forms;

namespace FenlaVio.Opc.HDA
{
	/// <summary>
	/// A special class which offers means to wait for a READ data.
	/// </summary>
	public class SyncReadCycle: SyncCycle
	{
		/// <summary>
		/// Null means no reply yet; the first FireReadComplete ends the wait.
		/// </summary>
		private OpcHdaItem[] result = null;

		protected override bool IsReadyToReturn
		{
			get 
			{
				return !(result == null);
			}
		}

		protected override object Result
		{
			get
			{
				return result;
			}
		}

		public override void FireReadComplete(HdaDataEventArgs e)
		{
			// If e.Items is null, the wait carries on until the timeout.
			result = e.Items;
		}
	}
	
    /// <summary>
    /// A special class which offers means to wait for a READ ATTRIBUTES data.
    /// </summary>
	public class SyncReadAttributeCycle: SyncCycle
	{		
		/// <summary>
		/// Null means no reply yet; the wait ends once FireReadAttributesComplete stores a non-null
		/// array.
		/// </summary>
		private OpcHdaAttribute[] result = null;

		protected override bool IsReadyToReturn
		{
			get 
			{
				return !(result == null);
			}
		}

		protected override object Result
		{
			get
			{
				return result;
			}
		}
		
		public override void FireReadAttributesComplete(HdaReadAttributesEventsArgs e)
		{
			result = e.Attributes;
		}		
	}
}
