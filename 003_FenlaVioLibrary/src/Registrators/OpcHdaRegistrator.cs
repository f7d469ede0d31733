namespace FenlaVio.Library.Registrators
{
	/// <summary>
	/// Реестр .NET объектов HDA сервера: выдаёт каждому объекту его id (IDotNetRegister.Id)
	/// </summary>
	public class OpcHdaRegistrator
	{
		public static readonly OpcHdaRegistrator Reg = new OpcHdaRegistrator();

		private HandleCollection objects = new HandleCollection();

		public int Register(object obj)
		{
			return objects.Add(obj);
		}
	}
}
