/*
 * Declares two read-only sources, one for HDA aggregates and one for item attributes.
 */
using FenlaVio.Opc.Hard;
using InSAT.OPC;

namespace FenlaVio.Opc.HDA
{
	public interface IOpcHdaAggregatesStorage
	{
		HdaAggregate[] Aggregates
		{
			get;
		}
	}

	public interface IOpcHdaAttributesStorage
	{
		ItemAttribute[] Attributes
		{
			get;
		}
	}
}
