using System;

namespace Torleria.Opc.Vkt7
{
    partial class TDataRecord
    {
        public TDataRecord()
        {
            m_Date = new TFullDate();
            m_Record = new TArchRecord();
            m_SchemeNo = new byte[2];
            m_IsUnknown = true;
        }

        /// <summary>
        /// Reads one record of size_of bytes from StartInd: the date (9), the 53 entries (34 each),
        /// SchemeWasChanged (4), SchemeNo (2), NoData (1), ActiveInfoBase (1).
        /// </summary>
        public void FillByArray(byte[] array, int StartInd)
        {
            m_Date.FillByArray(array, ref StartInd);
            m_Record.FillByArray(array, ref StartInd);
            m_SchemeWasChanged = BitConverter.ToInt32(array, StartInd);
            StartInd += 4;
            // A new array, since CopyTo hands this one on by reference.
            m_SchemeNo = new byte[] { array[StartInd], array[StartInd + 1] };
            StartInd += 2;
            m_NoData = array[StartInd++];
            m_ActiveInfoBase = array[StartInd++];
            _Chrono = new DateTime(m_Date.m_Year, m_Date.m_Month, m_Date.m_Day, m_Date.m_Hour, m_Date.m_Minute, m_Date.m_Second, m_Date.m_MillSec);
            m_IsUnknown = false;
        }
    }
}
