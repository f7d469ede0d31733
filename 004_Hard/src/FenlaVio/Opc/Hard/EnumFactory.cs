/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.Hard
{
	public class EnumFactory
	{
		public EnumFactory()
		{
		}
	}
}
