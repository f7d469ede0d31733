using InSAT.OPC;
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA.Temporary
{
	public class HdaAggregateGenerator
	{
		/// <summary>
		/// Create Aggregate values
		/// </summary>
		/// <param name="id">ID работы с историей</param>
		/// <returns>HdaAggregate</returns>
		public static  HdaAggregate CreateHdaAggregate(Aggregate id)
		{
			// The id is formatted by its enum name when defined, otherwise by its number, e.g.
			// "AggregateTestName_OPCAVERAGE".
			HdaAggregate att = new HdaAggregate();
			att.Id = id;
			att.Name = string.Format("AggregateTestName_{0}",id);
			att.Description = string.Format("AggregateTestDescription_{0}",id);
			return att;
		}
	}
}
