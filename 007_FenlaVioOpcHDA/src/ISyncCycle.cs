/*
 * Exposes an event firer, and a call that waits for the result and then returns it.
 */
namespace FenlaVio.Opc.HDA
{
	public interface ISyncCycle
	{
		IOpcHdaEventsFirer Firer
		{
			get;
		}

		object WaitAndGetRes();
	} 
}
