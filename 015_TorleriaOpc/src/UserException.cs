using System;

using Torleria.Service;
using InSAT.MasterOpc.Common;

namespace Torleria.Opc
{
  class UserException : Exception
  {
    public UserException(string message, IServices service)
    {
      // A null service skips only the logging.
      if ( service != null )
        service.Logger.AddMessage( message );
      // The constructor throws a plain Exception, so no UserException object ever reaches a catch
      // block.
      throw new Exception(message);
    }
  }

}
