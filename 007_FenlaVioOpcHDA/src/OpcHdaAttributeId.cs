/*
 * Numbers the four HDA item attributes. ProccessingProperties passes these numbers as attribute
 * ids.
 */
namespace FenlaVio.Opc.HDA
{
	public enum OpcHdaAttributeId
		{
			ValueType = 1,
			Description = 2,
			EngUnits = 3,
			Archiving = 4
		}
}
