/*
 * Holds one archive record: its time, date, the 53-parameter TArchRecord, the scheme flag and
 * scheme bytes, and the no-data, active-base and unknown flags. The sbyte FillByArray copies the
 * buffer to bytes for the byte overload, and CopyTo copies every field except _Chrono.
 */
using System;
using System.Collections.Generic;
namespace Torleria.Opc.Vkt7
{
    partial class TDataRecord
    {
        
        public const int size_of = 1819; // размер записи в байтах

        public DateTime _Chrono;

        public TFullDate m_Date;

        public TArchRecord m_Record;


        public int m_SchemeWasChanged;

        public Byte[] m_SchemeNo;

        public Byte m_NoData;

        public Byte m_ActiveInfoBase;

        public Boolean m_IsUnknown;

        /// <summary>
        /// OPC_QUALITY_MASK keeps the top two bits (bad, uncertain or good), OPC_STATUS_MASK adds
        /// the substatus, and OPC_LIMIT_MASK keeps the low two limit bits.
        /// </summary>
        public enum TQuality
        {		// current quality
                        OPC_QUALITY_MASK =	0xc0,
			OPC_STATUS_MASK =	0xfc,
			OPC_LIMIT_MASK =	0x03,

			OPC_QUALITY_BAD =		        0x00,
			OPC_QUALITY_UNCERTAIN =			0x40,
			OPC_QUALITY_GOOD =				0xc0,

			OPC_QUALITY_CONFIG_ERROR =		0x04,
			OPC_QUALITY_NOT_CONNECTED =		0x08,
			OPC_QUALITY_DEVICE_FAILURE =	0x0c,
			OPC_QUALITY_SENSOR_FAILURE =	0x10,
			OPC_QUALITY_LAST_KNOWN =		0x14,
			OPC_QUALITY_COMM_FAILURE =		0x18,
			OPC_QUALITY_OUT_OF_SERVICE =	0x1c,

			OPC_QUALITY_LAST_USABLE =		0x44,

			OPC_QUALITY_SENSOR_CAL =		0x50,
			OPC_QUALITY_EGU_EXCEEDED =		0x54,
			OPC_QUALITY_SUB_NORMAL =		0x58,

			OPC_QUALITY_LOCAL_OVERRIDE =	0xd8,
        };

        public void FillByArray(sbyte [] sarray, int StartInd)
        {
            byte[] array = new byte[sarray.GetLength(0)];

            for (int i = 0; i < sarray.GetLength(0); i++)
            {
                array[i] = (byte) sarray[i];
            }
            FillByArray(array, StartInd);
        }

        public void CopyTo(TDataRecord dest)
        {
            m_Date.CopyTo(dest.m_Date);
            m_Record.CopyTo(dest.m_Record);

            dest.m_SchemeWasChanged = m_SchemeWasChanged;
            // Afterwards both records refer to the same m_SchemeNo array, so changing its bytes in
            // one changes the other.
            dest.m_SchemeNo = m_SchemeNo;
            dest.m_NoData = m_NoData;
            dest.m_ActiveInfoBase = m_ActiveInfoBase;
            dest.m_IsUnknown = m_IsUnknown;
        }
    }
}
