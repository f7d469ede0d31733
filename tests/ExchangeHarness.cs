using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InSAT.MasterOpc.Common;
using Xunit;

namespace Tests
{
	/// <summary>
	/// What the driver exchange tests share: a driver loaded by name as the host loads it, with one
	/// device whose helper gets the stand-in module as DriverHost attaches it; the meter data file the
	/// module reads (named by its environment variable); the log the host's printers write; and the
	/// message loop (the driver's timer) run until the log holds a text.
	/// </summary>
	public abstract class ExchangeHarness : IDisposable
	{
		protected readonly StringWriter _log = new StringWriter();
		protected readonly IDriver _driver;
		protected readonly IDriverElement _device;
		readonly string _variable;
		readonly string _meter;
		readonly string _meterFile = Path.Combine(Path.GetTempPath(), "meter-" + Guid.NewGuid().ToString("N") + ".xml");

		protected ExchangeHarness(string variable, string meter, string driver, ElementOptions device, string deviceName)
		{
			_variable = variable;
			_meter = meter;
			File.WriteAllText(_meterFile, meter);
			Environment.SetEnvironmentVariable(variable, _meterFile);
			IDriverFactory factory = (IDriverFactory)Activator.CreateInstance(Assembly.Load(driver).GetType(driver + ".DriverFactory"));
			factory.Services = new HostServices(_log);
			_driver = factory.CreateDriver();
			_device = _driver.AddChild(device, deviceName == null ? null : new ItemCallback(deviceName, TimeSpan.Zero, _log));
			DeviceModules.AxContainer.AttachControls(_device);
		}

		public virtual void Dispose()
		{
			_driver.Stop();
			_driver.Dispose();
			Environment.SetEnvironmentVariable(_variable, null);
			File.Delete(_meterFile);
		}

		protected void Start(params IRuntimeElement[] subscribed)
		{
			_driver.Start();
			foreach (IRuntimeElement element in subscribed)
				element.OnChange();
		}

		/// <summary>Runs the message loop (the driver's timer) until the log holds the text.</summary>
		protected void WaitFor(string text)
		{
			DateTime end = DateTime.Now.AddSeconds(25);
			while (!Log.Contains(text))
			{
				Assert.True(DateTime.Now < end, "no '" + text + "' in:\n" + Log);
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		protected string Log
		{
			get { lock (_log) return _log.ToString(); }
		}

		/// <summary>The meter file becomes the first meter text with from replaced by to; the module sees it changed.</summary>
		protected void ChangeMeter(string from, string to)
		{
			File.WriteAllText(_meterFile, _meter.Replace(from, to));
			File.SetLastWriteTimeUtc(_meterFile, DateTime.UtcNow.AddSeconds(5));
		}
	}
}
