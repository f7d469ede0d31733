using System;
using System.Diagnostics;
using InSAT.MasterOpc.Common;
using System.Windows.Forms;

namespace Torleria.Opc.Pyramid
{
	// Локальный класс, созданный специально для создния
	// драйвера и регистрации его в фабрике классов
	class DriverFactory : IDriverFactory
	{
        InSAT.MasterOpc.Common.IServices _Services = null;
        private string _appPath = "";
        public DriverFactory()
        {
            // The folder of the host executable. With no separator in the path, the full path is
            // kept.
            _appPath = System.Windows.Forms.Application.ExecutablePath;
            int i = _appPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            if(i != -1)
                _appPath = _appPath.Substring(0, i);

            Trace.WriteLine("Создается фабрика драйвера");
        }
        /// <summary>
        /// Passes the Services value current at this call, so Services must be set beforehand.
        /// </summary>
        public IDescriptionGenerator CreateGenerator()
        {
            return new DescriptionGenerator(this._appPath, this._Services);
        }
        public IDriver CreateDriver()
        {
            // Services must already be set, or the log call fails before the driver is built.
            Services.Logger.AddMessage("Создается новый драйвер");
            try
            {
                return new MainDriver(this._Services);
            }
            finally
            {
                // Logged even when the MainDriver constructor throws.
                Services.Logger.AddMessage("Драйвер создан");
            }
        }
        public IServices Services
        {
            get { return this._Services; }
            set { this._Services = value; }
        }
	}
}
