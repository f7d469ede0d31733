// Stands in for the OPC server's history value types (InSAT.OPC), which are not in the repository:
// the aggregate ids an HDA client asks for and the slots of an item's attribute list, with the
// members the HDA server (007, 008) uses.
namespace InSAT.OPC
{
	/// <summary>
	/// OPC HDA aggregate id: the OPCHDA_* values are the OPC HDA specification's OPCHDA_AGGREGATE
	/// numbers, the others the server's own (time in a limit state and the integrators).
	/// </summary>
	public enum Aggregate
	{
		None = 0,
		OPCHDA_TOTAL = 2,
		OPCHDA_AVERAGE = 3,
		OPCHDA_COUNT = 5,
		OPCHDA_MINIMUMACTUALTIME = 7,
		OPCHDA_MINIMUM = 8,
		OPCHDA_MAXIMUMACTUALTIME = 9,
		OPCHDA_MAXIMUM = 10,
		OPCHDA_DURATIONGOOD = 19,

		tLoDost_plpl = 5300,
		tLoAvar_plpl = 5301,
		tLoTech_plpl = 5302,
		tNorma_plpl = 5303,
		tHiTech_plpl = 5304,
		tHiAvar_plpl = 5305,
		tHiDost_plpl = 5306,
		tMainAxis_plpl = 5400,
		tSecondAxis_plpl = 5401
	}

	public class ItemAttributesWrapper
	{
		/// <summary>Slot of each attribute in the server's attribute list.</summary>
		public enum AttributeIndex
		{
			Description = 0,
			ValueType = 1,
			Units = 2,
			Archiving = 3
		}
	}
}
