/*
 * Holds the driver item and the historic-advise answer passed in at construction, as the
 * IHistoricAdvising object for one item's historic advise.
 */
using System;
using InSAT.OPC;
using InSAT.MasterOpc.Common;


namespace Torleria.Opc
{
	/// <summary>
	/// Advising object for connection with driver
	/// </summary>
	internal class Advising : IHistoricAdvising
	{
        IHistoricAdviseAnswer answer;
        DriverItem item;

        public Advising(DateTime startTime, DriverItem item, IHistoricAdviseAnswer answer)
        {
            this.item = item;
            this.answer = answer;
        }

  		public void Cancel()
		{
		}

		public void Update()
		{
        }
	}
}
