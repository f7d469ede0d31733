/*
 * Declares one read-only bundle of processing handler, historian status, aggregates and
 * attributes. ProccessingProperties implements it.
 */
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
	public interface IProcessingProperties
	{
		FenlaVio.Opc.Hard.IHdaProcessing Processing
		{
			get;
		}

		FenlaVio.Opc.Hard.HistorianStatus HistorianStatus
		{
			get;
		}

		HdaAggregate[] Aggregates
		{
			get;
		}

		ItemAttribute[] Attributes
		{
			get;
		}

	}
}
