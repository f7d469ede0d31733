/*
 * Exception that also logs its message through the given service's logger, unless the service is
 * null.
 */
using System;

using Torleria.Service;
using InSAT.MasterOpc.Common;

namespace Torleria.Opc
{
  class UserException : Exception
  {
    public UserException(string message, IServices service)
      : base(message)
    {
      if ( service != null )
        service.Logger.AddMessage( message );
    }
  }

}
