/*
 * Provides static constructors for each transaction kind, all returned as
 * IInitializableTransaction. A returned transaction holds only its request parameters. Initialize
 * must supply the ID, server items and event firer before Start, which walks the server items.
 */
using InSAT.OPC;
namespace FenlaVio.Opc.HDA
{
	using System;

	/// <summary>
	/// Фабрика различных видов транзакций
	/// </summary>
	public class TransactionsFactory
	{
		/// <summary>
		/// ReadAttributesTransaction reads the attributes of the first server item only.
		/// </summary>
		public static IInitializableTransaction CreateReadAttributesTransaction(DateTime startTime, DateTime endTime, int[] attributesIds, int client)
		{
			return new ReadAttributesTransaction(startTime, endTime, attributesIds,  client);
		}
		public static IInitializableTransaction CreateReadAtTimeTransaction(DateTime[] timeStamps)
		{
			return new ReadAtTimeTransaction(timeStamps);
		}
		public static IInitializableTransaction CreateReadRawTransaction(DateTime startTime, DateTime endTime, bool bounds, int maxValues)
		{
			return new ReadRawTransaction(startTime, endTime, bounds, maxValues);
		}
		public static IInitializableTransaction CreateReadModifiedTransaction(DateTime startTime, DateTime endTime, int maxValues)
		{
			return new ReadModifiedTransaction(startTime, endTime, maxValues);
		}
		/// <summary>
		/// ReadProcessed reads raw values from each item's processing item for its aggregate, with
		/// bounds on and at most 100000 values. resampleInterval is not passed on.
		/// </summary>
		public static IInitializableTransaction CreateReadProcessedTransaction(DateTime startTime, DateTime endTime, TimeSpan resampleInterval, Aggregate[] aggregates)
		{
			return new ReadProcessedTransaction(startTime, endTime, resampleInterval, aggregates);
		}
		public static IInitializableTransaction CreateAdviseRawTransaction(DateTime startTime, TimeSpan updateInterval)
		{
			return new AdviseRawTransaction(startTime, updateInterval);
		}
		/// <summary>
		/// The update interval comes out as one minute whatever resampleInterval and numIntervals
		/// are.
		/// </summary>
		public static IInitializableTransaction CreateAdviseProcessedTransaction(DateTime startTime, TimeSpan resampleInterval, int numIntervals, Aggregate[] aggregates)
		{
            return new AdviseProcessedTransaction(startTime, resampleInterval, numIntervals, aggregates);
		}
	}
}
