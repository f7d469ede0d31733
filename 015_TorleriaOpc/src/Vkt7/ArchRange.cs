using System;

namespace Torleria.Opc.Vkt7
{
	//  ==========================  Класс ArchRange  ===========================
	//  Весь структурированный диапазон архивов
	public class ArchRange
	{
		public DateTime StartHourArchive = new DateTime();
		public DateTime EndHourArchive = new DateTime();
		public DateTime StartDailyArchive = new DateTime();
		public DateTime EndDailyArchive = new DateTime();
		public DateTime StartMonthArchive = new DateTime();
		public DateTime EndMonthArchive = new DateTime();
		public DateTime StartItogoArchive = new DateTime();
		public DateTime EndItogoArchive = new DateTime();
		public DateTime CurrentDate = new DateTime();
		public DateTime LastAskedTime = new DateTime();
		public DateTime LastCorrectTime = new DateTime();
		public bool _IsUnknown = false;

		/// <summary>
		/// Clamps the report day to the month length, so day 31 in a February of a non-leap year
		/// gives the 28th; ReportDay below 1 or a month outside 1..12 makes DateTime throw.
		/// </summary>
		public static DateTime GetReportDayOfMonth(int Year, int Month, int ReportDay)
		{
			int NumberOfDaysInMonth = DateTime.DaysInMonth(Year, Month);
			int ValidReportDay = ReportDay > NumberOfDaysInMonth ? NumberOfDaysInMonth : ReportDay;
			return new DateTime(Year, Month, ValidReportDay);
		}

        /// <summary>
        /// Возвращает время конца месячного отчета по заданной дате начала месячного отчета и указанному значению дня для отчетов (обычно =5)
        /// </summary>
        /// <param name="StartMonthArch">Дата начала месячного отчета</param>
        /// <param name="ReportDay">День для месячных отчетов (обычно = 5)</param>
        /// <returns>Время конца месячного отчета</returns>
        public DateTime GetEndOfMonthArch(DateTime StartMonthArch, int ReportDay)
        {
            // AddMonths also clamps, so starting from 31 January the next step is the end of
            // February; the report day is then reapplied for each month.
            DateTime NextMonthArchTime = StartMonthArch;

            DateTime returnvalue = StartMonthArch;
            // Steps one month at a time until the report day passes EndDailyArchive; if the first
            // one already does, StartMonthArch is returned unchanged.
            while (true)
            {
                NextMonthArchTime = NextMonthArchTime.AddMonths(1);

                DateTime dtIteration = GetReportDayOfMonth(NextMonthArchTime.Year, NextMonthArchTime.Month, ReportDay);

                if (dtIteration > EndDailyArchive)
                    return returnvalue;

                returnvalue = dtIteration;
            }
        }

        /// <summary>
        /// Возвращает дату начала месячного отчета по заданному дню для отчетов (обычно =5)
        /// </summary>
        /// <returns></returns>
        public DateTime GetStartOfMonthArch(int ReportDay)
        {
            int Count = 0;
            DateTime dtIteration = StartDailyArchive;
            DateTime dtReport = new DateTime();

            // With the daily range 10 January to 20 March and report day 5, 5 January is skipped,
            // 5 February is counted, 5 March is the second and is returned.
            while (true)
            {
                DateTime border = GetReportDayOfMonth(dtIteration.Year, dtIteration.Month, ReportDay);
                if (border < StartDailyArchive)
                {
                    dtIteration = dtIteration.AddMonths(1);
                    continue;
                }

                if (border > EndDailyArchive)
                {
                    // Fewer than two report days in range gives the default DateTime, which
                    // callers read as no monthly report.
                    if (Count < 2) // Получения части месячного отчета (2 дня из суточных) сойдет за месячный отчет
                        return new DateTime();
                    else
                        return dtReport; // Если 2 или больше, то сойдет за месячный отчет
                }

                dtReport = border;
                Count++;
                if (Count >= 2) // Получили 2 дня с первого месяца
                    return dtReport;

                dtIteration = dtIteration.AddMonths(1);
            }
        }

        /// <summary>
        /// Возвращает дату начала итогового отчета по заданному дню для отчетов (обычно =5)
        /// </summary>
        /// <returns></returns>
        public DateTime GetStartOfItogoArch(int ReportDay)
        {
            int Count = 0;
            DateTime dtIteration = StartDailyArchive;
            DateTime dtReport = new DateTime();

            while (true)
            {
                DateTime border = GetReportDayOfMonth(dtIteration.Year, dtIteration.Month, ReportDay);
                if (border < StartDailyArchive)
                {
                    dtIteration = dtIteration.AddMonths(1);
                    continue;
                }

                if (border > EndDailyArchive)
                {
                    if (Count < 1) // Получения части итогового отчета (1 день из суточных) сойдет за итоговый отчет
                        return new DateTime();
                    else
                        return dtReport; // Если 1 или больше, то сойдет за итоговый отчет
                }

                dtReport = border;
                Count++;
                // Count reaches 1 on the first report day in range, so that day is returned at
                // once.
                if (Count >= 1) // Получили 1 день с первого месяца
                    return dtReport;

                dtIteration = dtIteration.AddMonths(1);
            }
        }
	}

	//  ==========================  Класс TFullDate  ===========================
	//  Дата в виде структуры
	public class TFullDate
	{
		public ushort m_Year;
		public byte m_Month;
		public byte m_Day;
		public byte m_Hour;
		public byte m_Minute;
		public byte m_Second;
		public ushort m_MillSec;

		public TFullDate()
		{
			m_Year = 0;
			m_Month = 0;
			m_Day = 0;
			m_Hour = 0;
			m_Minute = 0;
			m_Second = 0;
			m_MillSec = 0;
		}

		/// <summary>
		/// Advances StartInd by 9: a 16-bit year, five single bytes, then 16-bit milliseconds;
		/// values are stored without range checks.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			m_Year = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			m_Month = array[StartInd];
			StartInd++;
			m_Day = array[StartInd];
			StartInd++;
			m_Hour = array[StartInd];
			StartInd++;
			m_Minute = array[StartInd];
			StartInd++;
			m_Second = array[StartInd];
			StartInd++;
			m_MillSec = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
		}

		public void FillByArray(sbyte[] sarray, ref int StartInd)
		{
			byte[] array = new byte[sarray.GetLength(0)];
			for (int i = 0; i < sarray.GetLength(0); i++)
				array[i] = (byte)sarray[i];
			FillByArray(array, ref StartInd);
		}

		public void CopyTo(TFullDate dest)
		{
			dest.m_Year = m_Year;
			dest.m_Month = m_Month;
			dest.m_Day = m_Day;
			dest.m_Hour = m_Hour;
			dest.m_Minute = m_Minute;
			dest.m_Second = m_Second;
			dest.m_MillSec = m_MillSec;
		}
	}

	//  ==========================  Класс TArchValue  ==========================
	//  Данные параметра архива
	class TArchValue
	{
		//  Тип значения в массиве Value
		public byte m_quality;
		//  Присутствует ли значение параметра в базе
		public byte m_ns;
		//  признак величины, выправленной спец образом
		public byte m_width;
		//  Лимит отображения
		public byte m_sign_after_point;
		//  Указывает на использование данного параметра
		public bool m_Used;
		//  Значение
		public byte[] m_value = new byte[10];
		//  Единица измерения
		public char[] m_MeasureUnit = new char[8];
		//  Имя
		public char[] m_Name = new char[8];

		public TArchValue()
		{
		}

		/// <summary>
		/// Advances StartInd by 34: 10 value bytes, 4 flag bytes, 8-byte unit, 8-byte name, then a
		/// 4-byte flag.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			int i = 0;

			for (i = 0; i < m_value.GetLength(0); i++)
				m_value[i] = array[StartInd++];
			m_quality = array[StartInd++];
			m_ns = array[StartInd++];
			m_width = array[StartInd++];
			m_sign_after_point = array[StartInd++];
			for (i = 0; i < m_MeasureUnit.GetLength(0); i++)
				m_MeasureUnit[i] = (char)array[StartInd++];
			for (i = 0; i < m_Name.GetLength(0); i++)
				m_Name[i] = (char)array[StartInd++];
			// Only a positive Int32 counts as used; zero and negative values both give false.
			m_Used = BitConverter.ToInt32(array, StartInd) > 0;
			StartInd += 4;
		}

		public void FillByArray(sbyte[] sarray, ref int StartInd)
		{
			byte[] array = new byte[sarray.GetLength(0)];
			for (int i = 0; i < sarray.GetLength(0); i++)
				array[i] = (byte)sarray[i];
			FillByArray(array, ref StartInd);
		}

		/// <summary>
		/// Copies element by element into dest's own arrays, so dest keeps no reference to this
		/// instance's buffers.
		/// </summary>
		public void CopyTo(TArchValue dest)
		{
			int i = 0;

			for (i = 0; i < m_value.GetLength(0); i++)
				dest.m_value[i] = m_value[i];
			dest.m_quality = m_quality;
			dest.m_ns = m_ns;
			dest.m_width = m_width;
			dest.m_sign_after_point = m_sign_after_point;
			for (i = 0; i < m_MeasureUnit.GetLength(0); i++)
				dest.m_MeasureUnit[i] = m_MeasureUnit[i];
			for (i = 0; i < m_Name.GetLength(0); i++)
				dest.m_Name[i] = m_Name[i];
			dest.m_Used = m_Used;
		}

		/// <summary>
		/// Reads only the first 4 of the 10 value bytes as signed Int32 and widens to long; the
		/// other 6 bytes are ignored.
		/// </summary>
		public long _Long()
		{
			return BitConverter.ToInt32(this.m_value, 0);
		}

		public short _Short()
		{
			return BitConverter.ToInt16(this.m_value, 0);
		}

		public char _Char()
		{
			return (char)this.m_value[0];
		}

		public byte _Byte()
		{
			return this.m_value[0];
		}

		public float _Float()
		{
			return BitConverter.ToSingle(this.m_value, 0);
		}

		public double _Double()
		{
			return BitConverter.ToDouble(this.m_value, 0);
		}

		/// <summary>
		/// Splits the 10 value bytes into five 16-bit words at offsets 0, 2, 4, 6 and 8.
		/// </summary>
		public short[] _WordArray()
		{
			int count = 5;
            short[] ret = new short[count];

			for (int i = 0; i < count; i ++)
				ret[i] = BitConverter.ToInt16(this.m_value, i * 2);

			return ret;
		}
	}
}
