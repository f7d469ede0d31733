/*
 * Exception types for the serial layer: CommPortException carries a message or wraps an exception
 * under a fixed receive-thread message, and this UserException only stores its message.
 */
using System;
using System.IO.Ports;

namespace Torleria.Service
{
	/// <summary>
	/// Summary description for CommPortException.
	/// </summary>
	class CommPortException : ApplicationException
	{
		public CommPortException(string desc)
            : base(desc)
		{
			
		}
		public CommPortException(Exception e)
            : base("Receive Thread Exception", e)
		{
		}
	}
	class UserException : Exception
	{
		public UserException(string message)
            : base(message)
		{
		}
	}
}
