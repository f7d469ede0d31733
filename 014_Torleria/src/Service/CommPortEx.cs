/*
 * Extends the serial port class with request/response exchange, port opening and Hayes-style modem
 * dialing. SendAndRecieve repeats a send until a reply arrives and can check the reply's trailing
 * CRC with Crc16. GetHardwareConnect opens the named port at a given speed. WaitModemConnect runs
 * a small state machine that sends the init string, then the dial command, and reads the modem's
 * result text to decide success or failure. All three rely on SimpleSendAndRecieve filling
 * _InBuffer and _nBytesRead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Torleria.Opc;

namespace Torleria.Service
{
	/// <summary>
	/// Summary description for CommPortEx.
	/// </summary>
	class CommPortEx:CommPort
	{
		#region Types
		public enum TDialMode { PulseMode, ToneMode };
		/// <summary>
		/// Steps of the modem dialogue in order; WaitModemConnect advances by adding 1, so the
		/// order matters.
		/// </summary>
		public enum TModemCommand { INIT_MODEM, LETS_DIAL, ESC };

		#endregion // Types

		#region Constants
		#endregion // constants


		#region Variables
		[Description("Тип вызова - импульсный или тозональный"),
		Category("Модем")]
		TModemCommand _modemCommand;
		/// <summary>
		/// Overwritten by each SendAndRecieve call with its RepeatCounter argument.
		/// </summary>
		int _RepeatCounter=5;
		#endregion //Variable

		#region Default constructor
		public CommPortEx()
		{
		}
		#endregion // Constructors

		#region Properties
		private TDialMode mDialMode = TDialMode.PulseMode;
		public TDialMode _DialMode
		{
			get
			{
				return mDialMode;
			}
			set
			{
				// Only the two defined modes are stored; any other value cast into the enum goes
				// to ThrowException.
				switch(value)
				{
					case TDialMode.PulseMode:
					case TDialMode.ToneMode:mDialMode = value;
						break;
					default:ThrowException("Недопустимый тип свойства _DialMode!");
						break;
				}
			}
		}
		string mModemInitStr="ATZ";
		public string _ModemInitStr
		{
			get
			{
				return mModemInitStr;
			}
			set
			{
				mModemInitStr = value;
			}
		}

		public string mPhoneNumber = "0123456789";
		public string _PhoneNumber
		{
			get
			{
				return mPhoneNumber;
			}
			set 
			{
				mPhoneNumber = value;
			}
		}


		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns 1 on a reply (with a matching CRC when CheckCrc is set), -1 as soon as a reply
		/// is shorter than two bytes or when the CRC differs on the last attempt, and 0 when no
		/// attempt got a reply. A RepeatCounter of 0 or less sends nothing and returns 0.
		/// </summary>
		public int SendAndRecieve(byte[] OutBuffer, int PoketLength, byte[] InBuffer, ref int nBytesRead , int RepeatTimeout, int RepeatCounter, bool CheckCrc)
		{

			_RepeatCounter = RepeatCounter;

			for (int i = 0; i < _RepeatCounter; i++)
			{
				// Если результат работы функции SimpleSendAndRecieve положительный, то выходим из цикла за if'ом, иначе повторяем операцию
				if (SimpleSendAndRecieve(OutBuffer, PoketLength, RepeatTimeout) > 0)
				{
					// The caller's buffer must hold the whole reply; it is copied even if the CRC
					// check fails afterwards.
					if (_nBytesRead > InBuffer.Length)
						{
							ThrowException("Runtime error! CommPortEx.SendAndRecieve.");
						}
					Array.Copy(_InBuffer, InBuffer, _nBytesRead);
					nBytesRead = _nBytesRead;
					if (CheckCrc)
					{
						if (_nBytesRead < 2)
						{
							return -1;
						}
						// The CRC covers everything but the last two bytes: for a 7-byte reply,
						// bytes 0 to 4 are hashed and bytes 5 and 6 hold the received value.
						UInt16 crcCommand = Crc16(_InBuffer, (ulong)(_nBytesRead - 2));
						// BitConverter uses machine byte order, so on little-endian hosts the low
						// CRC byte is expected first.
						UInt16 crcReceived = BitConverter.ToUInt16(_InBuffer, _nBytesRead - 2);

						if (crcCommand == crcReceived)
							return 1;

						// A bad CRC on an earlier attempt sends the request again.
						if (i == ( _RepeatCounter - 1)) 
						{
							return -1;
						}
					}
					else
						return 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// CRC-16 with initial value 0xFFFF and reflected polynomial 0xA001, the form used by
		/// Modbus RTU. size counts bytes from index 0 and must not exceed Data.Length.
		/// </summary>
		public static UInt16 Crc16(Byte[] Data, UInt64 size)
		{
			byte j;  UInt64 size1 = size; 
			UInt16 CRC16 = 0xFFFF;
			
			int i = 0;
			while (size1>0)
			{
				// Same as XORing the byte into the low byte while keeping the high byte: 0xFFFF
				// with data 0x01 gives 0xFFFE.
				CRC16=(UInt16)(((CRC16/256) * 256) + ((CRC16%256) ^ Data[i]));
				for(j=0; j<8; j++)
				{
					// Eight right shifts per byte, XORing 0xA001 whenever the bit shifted out is
					// 1.
					if (((CRC16 & 0x1) == 1))  CRC16 = (UInt16) ((CRC16 >> 1) ^ 0xA001);
					else CRC16 = (UInt16)(CRC16 >> 1);
				}
				size1--; i++;
			}
			return CRC16;
		}
		
		/// <summary>
		/// Initialization of serial port
		/// </summary>
		/// <param name="portName"></param>
		/// <param name="baudRate"></param>
		/// <returns></returns>
		public int GetHardwareConnect(string portName, int baudRate)
		{
			// Name and speed are set first, so the checks below and Open use the new values.
			PortName = portName;
			BaudRate = baudRate;

			// A port that is already online but fails CheckPort is closed, so it can be opened
			// again below.
			if (Online == true)
			{

				// Проверяем работоспособность COM-порта 
				if (this.CheckPort() != true)
				{
					this.Close();
				}
			}

			String PortState;

			switch (IsPortAvailable())
			{
				case PortStatus.available:
					break;
				default:
					PortState = "Ошибка инициализации последовательного порта! " +
						"Возможно, он занят другим приложением или аппаратурой!";
					// If the message cannot be shown to the user the failure becomes an exception;
					// otherwise the call reports 0.
					if (SendTextMessageToUser(PortState) == false)
					{
						ThrowException(PortState);
					}
					else return 0;
					break;
			}

			// 1 means the port is open, 0 that opening failed.
			bool isOpen =Open();
			if (!isOpen)
			{
				return 0;
			}
			
			return 1;
		}

		/// <summary>
		///  Модемный доступ 
		/// </summary>
		/// <param name="settings"></param>
		/// <returns></returns>
		public int WaitModemConnect(DeviceCommSettings settings)
		{

			// Two counters limit the loop: numErrors counts init commands in a row that got no
			// reply, nRepeat counts replies that were empty after stripping line breaks; five of
			// either ends the attempt with 0.
			int numErrors = 0;
			int nRepeat = 0;
			int received;

			string initStrNew = settings._InitStr;
			initStrNew = initStrNew.Replace("\r","");
			initStrNew = initStrNew.Replace("\n","");
			initStrNew = initStrNew.ToUpper();
			// For "atz\r\n" the string sent is "ATZV1\r"; V1 asks the modem for word result codes.
			initStrNew += "V1\r";

			string dialString = "";
			string phoneNumber = settings._PhoneNumber;
			
			// Pulse or tone dialing follows this object's _DialMode property, not
			// settings._DialMode.
			if (_DialMode == TDialMode.PulseMode)
			{
				dialString = "ATDP" + phoneNumber + "\r";
			}
			else
			{
				dialString = "ATDT" + phoneNumber + "\r";
			}

			_modemCommand = TModemCommand.INIT_MODEM;
			_ModemConnected = 0;
			int normalTimeout = 3000;
			// The init reply timeout shrinks as speed rises: 300 baud waits 15000 and 19200 waits
			// 1500; any other speed throws.
			switch(settings._BaudRate)
			{
				case 300: normalTimeout = 15000;break;
				case 600: normalTimeout = 10000;break;
				case 1200: normalTimeout = 8000;break;
				case 2400: normalTimeout = 5000;break;
				case 4800: normalTimeout = 3000;break;
				case 9600: normalTimeout = 2000;break;
				case 19200: normalTimeout = 1500;break;
				default: throw new UserException(String.Format("Недопустимое значение скорости {0}", settings._BaudRate));
			}


			while(true)
			{
				if (numErrors >= 5)
				{
					SendTextMessageToUser("Модем не отвечает! Убедитесь в том, что он правильно подключен!");
					return 0;
				}

				if (nRepeat >= 5)
				{
					SendTextMessageToUser("Попытки связи прерваны! Невозможно выполнить операцию!");
					return 0;
				}

				char[] txBuff = new char[500];
				char[] rxBuff = new char[500];
				Int32 txLen = 0;

				Int32 timeout=0;
				switch(_modemCommand)
				{
					case TModemCommand.INIT_MODEM: 
						txBuff = initStrNew.ToCharArray();
						txLen = initStrNew.Length;
						break;
					case TModemCommand.LETS_DIAL: 
						txBuff = dialString.ToCharArray();
						txLen = dialString.Length;
						break;
					// ESC is reached only after an OK to the dial command, and it ends the attempt
					// here.
					default:
						SendTextMessageToUser("Ошибка выполнения GetModemConnect!");
						return 0;
				}

				// Если тайм аут первоначальной инициализации, то есть ATZ + 3 раза то тоже подождем

				timeout = (_modemCommand == TModemCommand.INIT_MODEM) ? normalTimeout : 120000;
        
				// Если произошла ошибка то попытаеемся переконфигурировать модем...
				// И повторим ряд команд...
				received = SimpleSendAndRecieve(txBuff, txLen, timeout);
				// A reply longer than the 500-char buffer throws rather than being cut short.
				if (received > 0)
				{
					if (_nBytesRead > rxBuff.Length)
						{
							throw new UserException("Runtime error! CommPortEx.GetModemConnect.");
						}
					Array.Copy(_InBuffer, rxBuff, _nBytesRead);
				}
				else
				{
					// A dial command with no reply ends the attempt at once, while a silent init
					// command is retried.
					if (_modemCommand != TModemCommand.INIT_MODEM)
					{
						SetModemCommandMode();
						_ModemConnected = 0;
						SendTextMessageToUser("Невозможно установить соединение с удаленным модемом по причине истечения тай-аута!" );
						return 0;
					}
					else
					{
						numErrors++;
						continue;
					}
				}

				// Any reply resets the count of silent init commands.
				numErrors = 0;
				string output = "";
				// Each byte becomes one char directly, so only ASCII text compares correctly
				// below.
				for (int i = 0; i < _nBytesRead; i++)
				{
					output += (char)_InBuffer[i];
				}

				output = output.Replace("\r","");
				output = output.Replace("\n","");

				// OK in any of three casings advances to the next command; during init a reply
				// holding "0", the numeric Hayes code for OK, also counts.
				if ((output.IndexOf("OK") != -1) || 
					(output.IndexOf("Ok") != -1) ||
					(output.IndexOf("ok") != -1) ||
					((_modemCommand == TModemCommand.INIT_MODEM) && (output.IndexOf("0") != -1))
					)
				{
					_modemCommand = 
						_modemCommand + 1;
					continue;
				}

				// Checked after OK, so a CONNECT reply to the dial command returns 1 with
				// _ModemConnected set.
				if (output.IndexOf("CONNECT") != -1)
				{
					output += "\r\nСвязь с удаленным прибором установлена!\r\n";
					_ModemConnected = 1;
					return 1;
				}

				// Each failure reply below calls SetModemCommandMode, clears _ModemConnected and
				// tells the user the reason before returning 0.
				if (output.IndexOf("ERROR") != -1)
				{
					SetModemCommandMode();
					_ModemConnected = 0;
					SendTextMessageToUser("От модема принято сообщение об ошибке: " + output);
					return 0;
				}

				if (output.IndexOf("BUSY") != -1)
				{
					SetModemCommandMode();
					_ModemConnected = 0;
					SendTextMessageToUser("Телефонная линия занята! Попробуйте повторить попытку позднее!");
					return 0;
				}

				if ((output.IndexOf("NO DIALTONE") != -1) ||
					(output.IndexOf("NO DIAL TONE") != -1))
				{
					SetModemCommandMode();
					_ModemConnected = 0;
					SendTextMessageToUser("Нет гудка в линии!");
					return 0;
				}
            
				if (output.IndexOf("NO CARRIER") != -1)
				{
					SetModemCommandMode();
					_ModemConnected = 0;
					// NO CARRIER during dialing is reported as a missing carrier; at any other
					// step it is reported as a dropped connection.
					if (_modemCommand != TModemCommand.LETS_DIAL)
					{
						if (_modemCommand != TModemCommand.ESC)
						{
							SendTextMessageToUser("Соединение было разорвано!\r\nВозможно, удаленный прибор разорвал связь!");
						}
						else
						{
							SendTextMessageToUser("Соединение было разорвано!");
						}
					}
					else
					{
						SendTextMessageToUser("Отсутствует несущая!");
					}
					return 0;          
				}

				// Any other non-empty reply ends the attempt. A reply that held only CR/LF ends up
				// empty and repeats the same command, at most five times.
				if (output != "")
				{
					SetModemCommandMode();
					_ModemConnected = 0;
					SendTextMessageToUser("Необрабатывамый ответ от модема: " + output);
					return 0;
				}
				nRepeat++;
            
				if (_ModemConnected > 0) break;
			}   // while(true)

			return 1;
		}

		#endregion // Publics

	}
}
