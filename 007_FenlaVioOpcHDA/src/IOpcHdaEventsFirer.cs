/*
 * Declares the callbacks for a completed HDA cancel, data change, read or attribute read.
 * SyncCycle implements all of them.
 */
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
	public interface IOpcHdaEventsFirer
	{
		void FireCancelComplete(HdaCancelEventArgs e);
		void FireDataChange(HdaDataEventArgs e);
		void FireReadComplete(HdaDataEventArgs e);
		void FireReadAttributesComplete(HdaReadAttributesEventsArgs e);
	}
}
