namespace FenlaVio.Opc.HDA
{
	/// <summary>
	/// Summary description for IHistorianStatusStorage.
	/// </summary>
	public interface IHistorianStatusStorage
	{
		FenlaVio.Opc.Hard.HistorianStatus HistorianStatus{get;}
	}
}
