/*
 * Creates the driver and hands out its configuration description. DriverFactory builds MainDriver
 * objects using the Services assigned beforehand, and DescriptionGenerator returns the text of an
 * embedded Config.xml.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using InSAT.MasterOpc.Common;

namespace Torleria.Opc.Vkt7
{
	internal class DriverFactory : IDriverFactory
	{
		private IServices _Services = null;

		public DriverFactory()
		{
		  Trace.WriteLine("Создается фабрика драйвера");
		}

		public IDescriptionGenerator CreateGenerator()
		{
		  return new DescriptionGenerator();
		}

		public IDriver CreateDriver()
		{
		  // Services must be assigned before this call, since the logger is reached through it.
		  _Services.Logger.AddMessage( "Создается новый драйвер" );
		  MainDriver driver = new MainDriver( _Services );
		  _Services.Logger.AddMessage("Драйвер создан");
		  return driver;
		}

		public IServices Services
		{
		  get
		  {
		    return _Services;
		  }
		  set
		  {
		    _Services = value;
		  }
		}
	}

  internal class DescriptionGenerator : IDescriptionGenerator
  {
    public DescriptionGenerator()
    {
    }
        
    //----------------------------------------
    private static Stream GetResourceStream(Type type, string filename)
    {
      // The resource name is scoped by the type's namespace, and a missing resource yields null,
      // which makes the StreamReader constructor throw.
      return type.Assembly.GetManifestResourceStream(type, filename);
    }

    public string Description
    {
      get
      {
            string file = "Config.xml";
            Stream resourcesStream = GetResourceStream(typeof(DescriptionGenerator), file);
            using (StreamReader stmRdr = new StreamReader(resourcesStream))
            {
              return stmRdr.ReadToEnd();  // считали из файла
            }
      }
    }
  }
}
