using InSAT.MasterOpc.Common;

namespace Torleria.Opc
{
	class UserException : System.Exception
	{
		/// <summary>
		/// Logs through service, so service must not be null.
		/// </summary>
		public UserException(string message, IServices service)
			: base(message)
		{   
			service.Logger.AddMessage(message);
		}
	}
}
