/*
 * Builds an HdaAggregate for an aggregate id, and derives its name and description by appending
 * that id to fixed prefixes.
 */
using InSAT.OPC;

using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
	public class HdaAggregateGenerator
	{
		public static HdaAggregate CreateHdaAggregate(Aggregate id)
		{
			HdaAggregate aggregate = new HdaAggregate();
			aggregate.Id = id;
			aggregate.Name = string.Format("AggregateTestName_{0}", id);
			aggregate.Description = string.Format("AggregateTestDescription_{0}", id);
			return aggregate;
		}
	}
}
