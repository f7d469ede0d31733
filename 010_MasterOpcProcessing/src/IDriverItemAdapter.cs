/*
 * Declares per-item driver operations; reads, advising and writes report results through the
 * answer objects passed in, not through return values.
 */
using InSAT.MasterOpc.Common;
using System;

namespace MasterOpc.Processing
{
    public interface IDriverItemAdapter
    {
        void Read(DateTime startTime, DateTime endTime, IHistorianReadAnswer reading);
        IHistoricAdvising Advise(DateTime startTime, IHistoricAdviseAnswer reading);
        void Read(IReadAnswer reading);
        void Write(object value, IWriteAnswer writing);
        void OnChange();
    }
}
