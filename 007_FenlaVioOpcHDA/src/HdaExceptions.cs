/*
 * Declares three parameterless exception types, nested in one class, for bad rights, an invalid
 * item ID and an unknown item ID.
 */
namespace FenlaVio.Opc.HDA
{
	using System;
	public class HdaExceptions
	{
		public HdaExceptions()
		{
		}

		public class BadRightsException : Exception
		{
			public BadRightsException()
			{
				
			}
		}
		public class InvalidItemIdException : Exception
		{
			public InvalidItemIdException()
			{
				
			}
		}
		public class UnknownItemIdException : Exception
		{
			public UnknownItemIdException()
			{
				
			}
		}
	}
}
