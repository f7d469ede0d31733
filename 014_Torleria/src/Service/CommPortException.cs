using System;
using System.IO.Ports;

namespace Torleria.Service
{
	/// <summary>
	/// Summary description for CommPortException.
	/// </summary>
	class CommPortException : ApplicationException
	{
		/// <summary>
		/// The desc argument is not used; every instance carries the fixed "Receive Thread
		/// Exception" message.
		/// </summary>
		public CommPortException(string desc)
            : base("Receive Thread Exception")
		{
			
		}
		public CommPortException(Exception e)
            : base("Receive Thread Exception", e)
		{
		}
	}
	class UserException : Exception
	{
		/// <summary>
		/// The constructor throws a plain Exception with the message, so a catch for UserException
		/// never receives it.
		/// </summary>
		public UserException(string message)
		{
			throw new Exception(message);
		}
	}
}
