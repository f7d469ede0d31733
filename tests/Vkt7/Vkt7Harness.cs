using System;
using System.Globalization;
using InSAT.MasterOpc.Common;

namespace Tests.Vkt7
{
	/// <summary>
	/// The VKT-7 driver (015) with one device whose meter is the given meter data file, and the items
	/// the exchange and archive tests add to it.
	/// </summary>
	public abstract class Vkt7Harness : ExchangeHarness
	{
		readonly CultureInfo _culture = CultureInfo.DefaultThreadCurrentCulture;

		protected Vkt7Harness(string meter)
			: base("VKT7_METER_FILE", meter, "Torleria.Opc.Vkt7", new ElementOptions("Device"), null)
		{
		}

		public override void Dispose()
		{
			base.Dispose();
			CultureInfo.DefaultThreadCurrentCulture = _culture;
		}

		protected IRuntimeElement Add(IDriverElement parent, ElementOptions options, string name, bool subscribed)
		{
			return (IRuntimeElement)parent.AddChild(options, new ItemCallback(name, subscribed ? TimeSpan.FromMilliseconds(200) : TimeSpan.Zero, _log));
		}

		protected IRuntimeElement Add(string kind, bool subscribed)
		{
			return Add(_device, new ElementOptions(kind), kind.Substring(kind.IndexOf('.') + 1), subscribed);
		}

		protected IRuntimeElement Link(string connectType, TimeSpan callTime, TimeSpan callPeriod)
		{
			return Add(_device, Vkt7DriverTests.Connection(connectType, "COM1", callTime, callPeriod), "link", true);
		}
	}
}
