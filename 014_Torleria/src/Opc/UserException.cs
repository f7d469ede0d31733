using InSAT.MasterOpc.Common;

namespace Torleria.Opc
{
	class UserException : System.Exception
	{
		/// <summary>
		/// Logs through service, so service must not be null, then throws a plain Exception with
		/// the same message.
		/// </summary>
		public UserException(string message, IServices service)
		{   
			service.Logger.AddMessage(message);
			throw new System.Exception(message);
		}
	}
}
