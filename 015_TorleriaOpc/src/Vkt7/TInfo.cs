using System;

namespace Torleria.Opc.Vkt7
{
	//  ==========================  Класс Attributes  ==========================
	//  Структура номера места, установки и серийного номера
	public class tAttributes
	{
		//  Номер ТС
		public char DeviceNumNet = Convert.ToChar(0);
		//  Имя места установки
		public char[] OrganCode = new char[8];
		//  Использовать БД2
		public byte EnableBD2 = 0;

		public tAttributes()
		{
			for (int i = 0; i < OrganCode.GetLength(0); i++)
				OrganCode[i] = Convert.ToChar(0);
		}

		/// <summary>
		/// Advances StartInd by 10, the 8-byte organ code, network number and EnableBD2, so the
		/// caller's next read starts after this block.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			for (int i = 0; i < OrganCode.GetLength(0); i++)
			{
				// Each byte becomes one char with no code page, so 0xC0 becomes U+00C0 rather than
				// a Cyrillic letter.
				OrganCode[i] = (char)array[StartInd];
				StartInd++;
			}

			DeviceNumNet = (char)array[StartInd];
			StartInd++;
			EnableBD2 = array[StartInd];
			StartInd++;
		}
	}

	//  ==========================  Класс TreatyO  ==============================
	//  Параметры договора
	public class tTreatyO
	{
		//  0 базовое КТ-25
		public byte UnitType = 0;
		//  0 - Rn; 1 - 20Rn; 2 - 50Rn; 3 - 100Rn; 4 - 10Rn; 5 - 100Rn
		public byte PMeasuredT = 0;
		//  0 - не запрашивать
		public byte HeadInputQuest = 0;
		//  0 вода, иначе фикс. плотн
		public byte TypeWed = 0;
		//  Треб.температура гвс
		public ushort TcwTreaty;
		//  Треб. Давление гвс
		public ushort PcwTreaty;
		//  1 если нужно запросить температуру с пятиканала при наличии датчиков
		public byte TC5Qiest = 0;
		//  Тип датчика
		public byte TypeSensor = 0;
		//  поправка на температуру первого канала в градусах
		public float CorrectR5 = 0;
		//  поправка на температуру второго канала в градусах
		public float CorrectW5 = 0;

		public tTreatyO()
		{
		}

		/// <summary>
		/// Advances StartInd by 18: four bytes, two 16-bit words, two bytes and two 4-byte floats,
		/// in this order.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			UnitType = array[StartInd];
			StartInd++;
			PMeasuredT = array[StartInd];
			StartInd++;
			HeadInputQuest = array[StartInd];
			StartInd++;
			TypeWed = array[StartInd];
			StartInd++;
			// Read as signed and cast to ushort, which keeps the bits, so 0xFFFF gives 65535, not
			// -1.
			TcwTreaty = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			PcwTreaty = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			TC5Qiest = array[StartInd];
			StartInd++;
			TypeSensor = array[StartInd];
			StartInd++;
			CorrectR5 = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			CorrectW5 = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
		}
	}

	//  ==========================  Класс TTime  ===============================
	//  Запрашиваемое время
	public class tTime
	{
		//  MIN
		public byte TimeL = 0;
		//  HOUR
		public byte TimeH = 0;

		public tTime()
		{
		}

		/// <summary>
		/// The minute byte comes before the hour byte; swapping the reads would swap the two
		/// fields.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			TimeL = array[StartInd];
			StartInd++;
			TimeH = array[StartInd];
			StartInd++;
		}
	}

	//  ==========================  Класс TimeInfo  ============================
	//  Дата и время запроса, корректировки времени, установки
	public class tTimeInfo
	{
		//  Время корректировать или нет
		public byte CorrectTime = 0;
		//  0 не проверять допустимое время запроса; иначе проверять
		public byte PHour = 0;
		//  день месяца установки инф. сообщения итогов
		public byte DateEndmon = 0;
		//  скоростная связь микроЭВМ или нет
		public byte RS485_RA = 0;
		//  День начала подключения модема
		public tTime DateOnnModem = new tTime();
		//  Разрешенное время запроса
		public tTime DateOffModem = new tTime();

		public tTimeInfo()
		{
		}

		/// <summary>
		/// Advances StartInd by 8: four flag bytes, then the two minute/hour pairs.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			CorrectTime = array[StartInd];
			StartInd++;
			PHour = array[StartInd];
			StartInd++;
			DateEndmon = array[StartInd];
			StartInd++;
			RS485_RA = array[StartInd];
			StartInd++;
			DateOnnModem.FillByArray(array, ref StartInd);
			DateOffModem.FillByArray(array, ref StartInd);
		}
	}

	//  ==========================  Класс Interface  ===========================
	//  Параметры протокола обмена
	public class tInterface
	{
		//  Режим обмена
		public byte Mode = 0;
		//  Скорость обмена
		public byte BaudRate = 0;

		public tInterface()
		{
		}

		public void FillByArray(byte[] array, ref int StartInd)
		{
			Mode = array[StartInd];
			StartInd++;
			BaudRate = array[StartInd];
			StartInd++;
		}
	}
	//  ==========================  Класс PIPE  ================================
	//  Конфигурация ветки подачи теплоносителя
	public class tPIPE
	{
		//  0 - ничего, 1 - объём, 2 - вычислить въём горячей воды
		public byte CalcWater = 0;
		//  0 - вещ, PulseFWeight, 1..20 - соответствующее кол-во л./имп.
		public byte PulseWeight = 0;
		//  Вещественное значение веса импульса; используется, если PulseWeight == 0
		public float PulseFWeight = 0;
		//  Коэффициент аномального водоразбора[комнатная, летняя, зимняя]
		public float Kt = 0;
		//  0 не учитывать аномальное водопотребление; 1 - учитывать
		public byte MonitorQ = 0;
		//  резерв1
		public byte IgoRes4 = 0;
		//  Верхний предел диапазона расчётной плотности
		public float HighRefrValue = 0;
		//  Нижний предел диапазона расчётной плотности
		public float LowRefrValue = 0;
		//  Требуемый массовый расход холодной воды
		public float Gtreaty = 0;
		//  0..2 - вычислять всегда, вычислять в диапазоне, не вычислять
		public byte RefrClipping = 0;
		//  резерв2
		public byte IgoRes5 = 0;
		//  поправка на температуру, °С
		public float CorrectR = 0;
		//  поправка на температуру, °С
		public float CorrectW = 0;
		//  Требуемая температура холодной воды
		public ushort Ttreaty = 0;
		//  0..2 - не учитывать, дельта-р., в абс. ед
		public byte PUse = 0;
		//  резерв3
		public byte IgoRes6 = 0;
		//  Верхний предел аномального водопотребления
		public ushort Pw = 0;
		//  Верхний предел плохого перепада давления три диапазона
		public short Pp = 0;
		//  Нижний предел плохого перепада давления(до того как заработал таймер)
		public ushort Pd = 0;

		public tPIPE()
		{
		}

		/// <summary>
		/// Advances StartInd by 44 in the device's order; every later pipe and input depends on
		/// this count staying exact.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			// The post-increment reads at StartInd, then moves it on by one.
			CalcWater = array[StartInd++];
			PulseWeight = array[StartInd++];
			PulseFWeight = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			Kt = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			MonitorQ = array[StartInd++];
			IgoRes4 = array[StartInd++];
			HighRefrValue = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			LowRefrValue = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			Gtreaty = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			RefrClipping = array[StartInd++];
			IgoRes5 = array[StartInd++];
			CorrectR = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			CorrectW = BitConverter.ToSingle(array, StartInd);
			StartInd += 4;
			Ttreaty = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			PUse = array[StartInd];
			StartInd++;
			IgoRes6 = array[StartInd];
			StartInd++;
			Pw = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			Pp = BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			Pd = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
		}
	}

	//  ==========================  Класс HEAD_INPUT  ==========================
	//  Конфигурация одного входа
	public class tHEAD_INPUT
	{
		public const int PIPE_NUM_VKT7 = 3; // Количество труб на теплоспотреблении
		//  округление: 0-целое, 1 - десятые, и т.д.
		public byte FractDigNum = 0;
		//  0,2 -два контура, 1- раздельно
		public byte MeasuredCircuit = 0;
		//  0 - обычный контр; 1..2 со сглаживанием 1 и 2
		public byte FormulaHead = 0;
		//  0 подача, 3 по подпит. 2 отдельно
		public byte QuestPipe3 = 0;
		//  0/1 не/архивировать не по абс. времени
		public byte ArchiveFillMode = 0;
		//  1 - не контролировать темп после остановки КТ-25
		public byte MonitorTemp = 0;
		//  Контролировать P>0
		public byte MonitorHead = 0;
		//  1 - контр-ть ΔР> 0, 0 - без контроля
		public byte MonitorDM = 0;
		//  0/1 не/контролировать P>0 после становки
		public byte RefrenMonitorDM = 0;
		//  резервный байт
		public byte IgoRes3 = 0;
		//  Информация о линии подачи
		private tPIPE[] Pipe = new tPIPE[PIPE_NUM_VKT7];

		public tHEAD_INPUT()
		{
			for (int i = 0; i < Pipe.GetLength(0); i++)
				Pipe[i] = new tPIPE();
		}

		/// <summary>
		/// Advances StartInd by 10 flag bytes plus 3 pipes of 44, that is 142 bytes.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			int i;

			FractDigNum = array[StartInd++];
			MeasuredCircuit = array[StartInd++];
			FormulaHead = array[StartInd++];
			QuestPipe3 = array[StartInd++];
			ArchiveFillMode = array[StartInd++];
			MonitorTemp = array[StartInd++];
			MonitorHead = array[StartInd++];
			MonitorDM = array[StartInd++];
			RefrenMonitorDM = array[StartInd++];
			IgoRes3 = array[StartInd++];
			// The pipes sit back to back, so pipe 1 starts 44 bytes after pipe 0.
			for (i = 0; i < Pipe.GetLength(0); i++)
			{
				Pipe[i].FillByArray(array, ref StartInd);
			}
		}
	}

	//  ==========================  Класс TInfo  ===============================
	//  Основной блок параметров КТ-25
	public class TInfo
	{
		public const int HEAT_INPUT_NUM_VKT7 = 2; // Количество тепловых вводов

		//  Контрольная сумма блока
		public ushort CheckSum = 0;
		//  Ключ доступа
		public ushort UserKey = 0;
		//  Информация о номере места установки и номере ТС
		public tAttributes Attributes = new tAttributes();
		//  Параметры договора
		public tTreatyO TreatyO = new tTreatyO();
		//  Дата и время запроса, корректировки времени, установки
		public tTimeInfo Time = new tTimeInfo();
		//  Параметры протокола обмена
		public tInterface Interface = new tInterface();
		//  Конфигурация входов
		private tHEAD_INPUT[] HeadInput = new tHEAD_INPUT[HEAT_INPUT_NUM_VKT7];
		//  Номер версии считывания и работы с переменными КТ-25
		public byte VersNum = 0;
		//  Резервный байт выравнивания
		public byte IgoRes7 = 0;
		//  Резервный байт выравнивания
		public byte[] Reserved = new byte[184];

		public TInfo()
		{
			int i;

			for (i = 0; i < HeadInput.GetLength(0); i++)
				HeadInput[i] = new tHEAD_INPUT();
			for (i = 0; i < Reserved.GetLength(0); i++)
				Reserved[i] = 0;
		}

		/// <summary>
		/// One block takes 2+2+10+18+8+2+2×142+2+184 = 512 bytes; the reserved bytes bring it to
		/// this fixed length.
		/// </summary>
		public void FillByArray(byte[] array, ref int StartInd)
		{
			int i = 0;

			CheckSum = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			UserKey = (ushort)BitConverter.ToInt16(array, StartInd);
			StartInd += 2;
			Attributes.FillByArray(array, ref StartInd);
			TreatyO.FillByArray(array, ref StartInd);
			Time.FillByArray(array, ref StartInd);
			Interface.FillByArray(array, ref StartInd);
			for (i = 0; i < HeadInput.GetLength(0); i++)
			{
				HeadInput[i].FillByArray(array, ref StartInd);
			}
			VersNum = array[StartInd++];
			IgoRes7 = array[StartInd++];
			// The reserved bytes are copied too, so StartInd ends at the start of the next block.
			for (i = 0; i < Reserved.GetLength(0); i++)
				Reserved[i] = array[StartInd++];
		}
	}
	//  ==========================  Класс TInfo2  ==============================
	//  Массив основных параметров КТ-25
	public class TInfo2
	{
		private TInfo[] m_Info = new TInfo[2];

		public TInfo2()
		{
			for (int i = 0; i < m_Info.GetLength(0); i++)
				m_Info[i] = new TInfo();
		}

		/// <summary>
		/// Two blocks are read back to back from StartInd, so the array needs at least StartInd +
		/// 1024 bytes; StartInd is passed by value and the caller's index does not move.
		/// </summary>
		public void FillByArray(byte[] array, int StartInd)
		{
			for (int i = 0; i < m_Info.GetLength(0); i++)
				m_Info[i].FillByArray(array, ref StartInd);
		}

		public void FillByArray(sbyte[] sarray, int StartInd)
		{
			byte[] array = new byte[sarray.GetLength(0)];
			for (int i = 0; i < sarray.GetLength(0); i++)
				array[i] = (byte)sarray[i];
			FillByArray(array, StartInd);
		}
	}
}
