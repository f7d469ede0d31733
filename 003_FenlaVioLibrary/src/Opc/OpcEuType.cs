namespace FenlaVio.Library.Opc
{
	/// <summary>
	/// OPC DA OPCEUTYPE: вид инженерных единиц Item-а
	/// </summary>
	public enum OpcEuType
	{
		NoEnum = 0,
		Analog = 1,
		Enumerated = 2
	}
}
