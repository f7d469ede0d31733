/*
 * Contract for caching history values by time range: store values for a start-to-end span, then
 * look a span up.
 */
using FenlaVio.Opc.Hard;
using InSAT.OPC;
using System;

namespace MasterOpc.Processing
{
    public interface IHistoryDataCache
    {
        void SetValues(DateTime startTime, DateTime endTime, OpcValue[] values);
        OpcHdaValues FindValues(DateTime startTime, DateTime endTime);
    }
}
