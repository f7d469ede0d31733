using System;
using Torleria.Opc.Vkt7;

namespace Torleria.Opc
{
    internal partial class MultyDevicesReader
    {
        /// <summary>
        /// The day's dial slots of a modem group: the call time, then one each call period after it
        /// until the day ends; a single slot when there is no period.
        /// </summary>
        public static DateArray4ReglamentArray CreateDateArray4Reglament(TimeSpan callTime, TimeSpan callPeriod)
        {
            DateArray4ReglamentArray slots = new DateArray4ReglamentArray();
            TimeSpan time = callTime;
            do
            {
                DateArray4Reglament slot = new DateArray4Reglament();
                slot._date = time;
                slots.Add(slot);
                time += callPeriod;
            } while (callPeriod > TimeSpan.Zero && time < TimeSpan.FromDays(1));
            return slots;
        }
    }
}
