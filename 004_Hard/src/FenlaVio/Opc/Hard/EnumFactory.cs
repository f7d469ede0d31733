using FenlaVio.Opc.Hard;
using FenlaVio.Library.Extensions;

namespace FenlaVio.Opc.Hard
{
	/// <summary>
	/// Holds no state and does nothing yet beyond construction.
	/// </summary>
	public class EnumFactory
	{
		public EnumFactory()
		{
		}
	}
}
