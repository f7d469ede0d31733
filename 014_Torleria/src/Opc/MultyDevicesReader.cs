/*
 * Runs one background thread that serves a group of devices sharing one comm channel. The
 * constructor checks its arguments, hands the services to each device, starts the thread and waits
 * up to a second for it to signal. The thread opens the channel through the first device's helper
 * and hands the resulting port pointer to the other devices. It then loops without end over the
 * devices by status: it connects UNKNOWN ones, runs WorkLoop for WORK ones, and redials a modem
 * line that has dropped. StopAll interrupts the helpers, aborts and joins the thread, then
 * disconnects each helper.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using InSAT.OPC;
using InSAT.MasterOpc.Common;
using Torleria.Opc.Pyramid;

namespace Torleria.Opc
{
	internal class MultyDevicesReader
	{
        public  DeviceArray _DevArray        = null;
		public  Thread      _Thread          = null;
		/// <summary>
		/// MainThread sets this event as its first step, which releases the constructor's wait.
		/// </summary>
		private ManualResetEvent _startThreadEvent = new ManualResetEvent(false);

		//Services this class is going to use
        private IServices _Services = null;


        public MultyDevicesReader(DeviceArray devArray, string threadName, IServices Services)
        {
			//аргумент может и не быть равным null, но не равным 0- наверное должен
			if(devArray == null)
			{
                throw new ArgumentNullException("Bad argument (devArray)!");
			}
            // An empty group is rejected because MainThread, GetHardwareConnect and Disconnect all
            // read element 0.
            if (devArray.GetCount() < 1)
            {
                throw new ArgumentNullException("Bad argument (devices count)!");
            }

            //аргумент может и не быть равным null, но не равным 0- наверное должен
            if (Services == null)
            {
                throw new ArgumentNullException("Bad argument (Services)!");
            }

            _Services = Services;
            _DevArray = devArray;
            for (int i = 0; i < _DevArray.GetCount(); i++)
            {
                // Every device receives the services before the thread starts using it.
                _DevArray.GetAt(i).SetServices(_Services);
            }

            _Thread = new Thread(new ThreadStart(StartMainThread));
            _Thread.Name = threadName;
            _Thread.Priority = ThreadPriority.Normal;
            // A background thread does not keep the process alive when foreground threads end.
            _Thread.IsBackground = true;
            _Thread.Start();
            
            // Waits at most 1000 ms and ignores the result, so a slow thread start does not fail
            // the constructor.
            _startThreadEvent.WaitOne(1000,false);
        }

		~MultyDevicesReader()
		{
			// StopAll sets _Thread to null, so finalizing a reader that was already stopped does
			// nothing.
			StopAll();
		}

		public void StopAll()
		{
            // After the first call _Thread is null, which makes repeated calls no-ops.
            if (_Thread != null)
            {
                int i = 0;
                try
                {
                    // Each helper is interrupted, with a 500 ms pause after each, before the
                    // thread is aborted. Exceptions are swallowed so that the abort still happens.
                    for (i = 0; i < _DevArray.GetCount(); i++)
                    {
						PyramidDevice TmpDev = (PyramidDevice)_DevArray.GetAt(i);
						if (TmpDev._PyramidHelper != null)
                        {
							TmpDev._PyramidHelper.InterruptProcess();
                            Thread.Sleep(500);
                        }
                    }
                }
                catch
                {
                }

                // Abort raises ThreadAbortException in the reader thread, and Join then waits at
                // most one second for it to end.
                _Thread.Abort();
                _Thread.Join(1000);
                _Thread = null;

                try
                {
                    // Helpers are disconnected only after the thread has been aborted, again with
                    // a 500 ms pause per device and with exceptions ignored.
                    for (i = 0; i < _DevArray.GetCount(); i++)
                    {
						PyramidDevice TmpDev = (PyramidDevice)_DevArray.GetAt(i);
						if (TmpDev._PyramidHelper != null)
                        {
							TmpDev._PyramidHelper.Disconnect();
                            Thread.Sleep(500);
                        }
                    }
                }
                catch
                {
                }
            }
		}

        public void StartMainThread()
		{
            try
            {
                // Any exception ends the thread silently. A ThreadAbortException from StopAll is
                // caught here too, and the runtime raises it again at the end of the catch block.
                MainThread();
            }
            catch
            {
            }
        }
		
		public void MainThread()
		{
            // Signalled before the slow connect, so the constructor does not wait for the
            // connection.
            _startThreadEvent.Set();

            //Подождём, пока IES определит свои переменные
            Thread.Sleep(500);
            //Выбираем первое устройство, т.к. устройства из одной группы
            //имеют одинаковые параметры соединения
			PyramidDevice TmpDev = (PyramidDevice)_DevArray.GetAt(0);
			// The first device's settings stand for the whole group.
			DeviceCommSettings CommSettings = TmpDev._commSettings;

            //Выполняем инициализацию работы - т.е. инициализируем канал связи
            int TmpResult = GetHardwareConnect();
            // On failure, direct and IP connections end the thread. A modem connection ends it
            // only on RET_FATAL_ERROR; otherwise it enters the loop, which redials.
            if (TmpResult != 0)
            {
                //Если не удалось открыть порт или не установили соединение
				if ((CommSettings._ConnectType == "Непосредственное") || (CommSettings._ConnectType == "IP network")) 
                {
                    return; 
                }
                else 
				if (TmpResult == PyramidDevice.RET_FATAL_ERROR)
                {
                    return; 
                }
            }
            Thread.Sleep(1000);

            //Основной цикл работы
            for(;;)
            {
                //Цикл по всем устройствам с одинаковыми параметрами связи - асинхронный проход
                for(int i = 0; i < _DevArray.GetCount(); i++)
                {
                    int nWork = 0;

                    //перевод в начальное состояние
					int j = 0;
                    // Every SKIP device goes back to UNKNOWN on each pass, so it is retried when
                    // its turn comes.
                    for(j = 0; j < _DevArray.GetCount(); j++)
                    {
                        if (_DevArray.GetAt(j)._Status == BasicDevice.Status.SKIP)
                        {
                            _DevArray.GetAt(j)._Status = BasicDevice.Status.UNKNOWN;
                        }
                    }
                    // This 250 ms pause runs before every device visit.
                    Thread.Sleep(250);


                    //Определим необходимость выполнения каких-либо действий. 
                    //Если все устройства вырублены, результат будет 0
                    for (j = 0; j < _DevArray.GetCount(); j++)
                    {
                        if (_DevArray.GetAt(j)._Status != BasicDevice.Status.SKIP)
                        {
							nWork++;
                        }
                    }
                    //Проверяем ModemConnect
					if (CommSettings._ConnectType == "Модемное")
                    {
                        // A dropped modem line or no active devices triggers a hang-up, a wait of
                        // _ConnectTout seconds, and a redial. Only a success (0) resets all
                        // devices. The line is the first device's, which opened it.
                        if ( ((int)(((PyramidDevice)_DevArray.GetAt(0))._PyramidHelper.m_IsModemConnected) < 1) || (nWork == 0) )
                        {                                                
                            Disconnect();
							// _ConnectTout is in seconds: a value of 30 waits 30000 ms before
							// redialling.
							Thread.Sleep(CommSettings._ConnectTout*1000);
                            TmpResult = GetHardwareConnect();
                            if (TmpResult == 0)
                            {
                                //И все устройства переводим в начальное состояние
                                for (j = 0; j < _DevArray.GetCount(); j++)
                                {
                                    _DevArray.GetAt(j)._Status = BasicDevice.Status.UNKNOWN;
                                }
								// After a successful redial every device counts as active again.
								nWork = _DevArray.GetCount();
                            }
                            else
                            {
                                // Moves on to the next device index; the next pass checks the line
                                // again and redials if needed.
                                continue;           //Не удалось связаться, идем дальше
                            }
                        }
                    }

                    if (nWork == 0)     //Все устройства вырублены !!!
                    {
						// With every device off, the thread waits 15 seconds before checking
						// again.
						Thread.Sleep(15000);
                        continue;
                    }
                    //Сюда доходим только если имеется хотя-бы одно не отключенное устройство
                    TmpDev = (PyramidDevice)_DevArray.GetAt(i);

                    // Every branch continues the loop; the result only chooses the pause before
                    // the next device.
                    switch(TmpDev._Status)
                    {
                        case BasicDevice.Status.UNKNOWN:
                            //Пытаемся запустить устройство
                            TmpResult = TmpDev.GetConnect();
                            // A result below 1 is a failed connect and costs a 10-second pause.
                            if (TmpResult < 1)
                            {
                                //Засыпаем на 10 сек если плохо.
                                Thread.Sleep(10000);
                                continue;
                            }
                            else
                            {
                                //Если хорошо - то обрабатываем
                                continue;
                            }

                        case BasicDevice.Status.WORK:
                            TmpResult = TmpDev.WorkLoop();
                            // A failed WorkLoop pauses 100 ms before the next device.
                            if (TmpResult < 1)
                            {
                                Thread.Sleep(100);
                                continue;
                            }
                            else
                            {
                                //Идем дальше по недопустимым переменным
                                continue;
                            }

                        case BasicDevice.Status.SKIP:
                            Thread.Sleep(100);
                            continue;
                    } //switch(TmpDev._Status)

                }	//for(int i = 0; i < _DevArray.GetCount(); i++)
            }
		}

        //Коннект непосредственно с РАМСом
        public int GetHardwareConnect()
        {
			// Only the first device's helper opens the line; the other devices later receive its
			// port pointer.
			PyramidDevice TmpDev = (PyramidDevice)_DevArray.GetAt(0);
			int returnResult = 0;
			try
			{
				// Each module loads its libraries once, before the line is first opened.
				for (int i = 0; i < _DevArray.GetCount(); i++)
					((PyramidDevice)_DevArray.GetAt(i)).InitPyramidHelper();
				// Any earlier connection is closed before a new one is opened.
				Disconnect();
				int	ConnectType		= 0;
				Object	objPortNumber = 1;
				int	BaudRate	= 9600;
				int DialMode		= 0;
				string Phone		= "123";
				string InitStr	= String.Format("ATZ0\r\n");
				Object objReserved2		= null;
				Object objReserved1	= null;
			
				// Connection types map to helper codes 0, 1 and 2. An unknown type throws, and the
				// catch below logs it and returns RET_FATAL_ERROR.
				switch(TmpDev._commSettings._ConnectType)
				{
					case "Непосредственное":
						ConnectType = 0;
						break;
					case "Модемное":
						ConnectType = 1;
						break;
					case "IP network":
						ConnectType = 2;
						break;
					default :
						throw new UserException("Недопустимый параметр!", _Services);
				}

				if (TmpDev._commSettings._ConnectType == "IP network")
				{
					objPortNumber = TmpDev._commSettings._IPPort;
				}
				else
				{
					string TmpCommName		= TmpDev._commSettings._CommName;
					TmpCommName		        = TmpCommName.Replace("COM","");
					// Serial ports give their number by stripping "COM": "COM3" becomes 3. A name
					// that does not parse throws FormatException and ends as RET_FATAL_ERROR.
					objPortNumber	    = int.Parse(TmpCommName);
				}

				BaudRate      = TmpDev._commSettings._BaudRate;

				if (TmpDev._commSettings._ConnectType == "IP network")
				{
					// For IP the address travels in the init-string argument; other types get
					// their init string with CRLF appended.
					InitStr = TmpDev._commSettings._IPAddress;
				}
				else
				{
					InitStr = String.Format("{0}\r\n",TmpDev._commSettings._InitStr);
				}

				Phone         = TmpDev._commSettings._PhoneNumber;

				// A recognised dial mode is required for every connection type, including IP and
				// direct ones.
				switch(TmpDev._commSettings._DialMode)
				{
					case "Импульсный":
						DialMode = 0;
						break;
					case "Тональный":
						DialMode = 1;
						break;
					default:
						throw new UserException("Недопустимый параметр!", _Services);
				}

				// The modem gets 120 and every other type gets 25, passed to the helper as its
				// timeout argument.
				int nTout = TmpDev._commSettings._ConnectType == "Модемное" ? 120 : 25;

				returnResult = (int)TmpDev._PyramidHelper.GetHardwareConnect(
					ConnectType,
					objPortNumber, 
					BaudRate, 
					InitStr, 
					Phone, 
					DialMode, 
					nTout,
					objReserved1,
					objReserved2);

                // A non-zero result is logged, with a timeout message replaced by a general
                // no-connection message. The line is then closed and the helper's code is returned
                // to MainThread.
                if (returnResult != 0)
                {
				    string strErrorText = (string)TmpDev._PyramidHelper.GetLastError();
				    if (strErrorText.IndexOf("тайм-аут") != -1)
				    {
					    strErrorText = "Не удалось установить соединение!";
				    }
				    _Services.Logger.AddMessage(strErrorText);
				    this.Disconnect();
				    return returnResult;
                }
			}
			catch (Exception ex)
			{
				// Exceptions thrown before the line is open are logged and reported as fatal.
				_Services.Logger.AddMessage(ex.Message);
				return PyramidDevice.RET_FATAL_ERROR;
			}
			//И получаем указатель на последовательный порт
			object commPortPtr = 0; 
			// This call is outside the try block, so its failure reaches MainThread as a
			// UserException, and StartMainThread then ends the thread.
			returnResult = (int)TmpDev._PyramidHelper.GetPtrOnCommPort( out commPortPtr );
			if (returnResult != 0)
			{
				throw new UserException( (string)TmpDev._PyramidHelper.GetLastError(), _Services );
			}
			//А также присваиваем его всем остальным устройствам
			for (int i = 1; i < _DevArray.GetCount (); i++)
			{
				TmpDev = (PyramidDevice)_DevArray.GetAt(i);
				// The port pointer is unboxed as an int, so the other devices share the open line
				// instead of opening their own.
				returnResult = (int)TmpDev._PyramidHelper.SetPtrOnCommPort((int)commPortPtr);
				if (returnResult != 0)
				{
					throw new UserException( (string)TmpDev._PyramidHelper.GetLastError(), _Services );
				}
			}

            return 0;
        }

        public void Disconnect()
        {
            PyramidDevice TmpDev = (PyramidDevice)_DevArray.GetAt(0);
            // The first device's helper owns the line; a failed disconnect is only logged.
            int returnResult = (int)TmpDev._PyramidHelper.Disconnect();
            if (returnResult != 0)
            {
                string strErrorText = (string)TmpDev._PyramidHelper.GetLastError();
                _Services.Logger.AddMessage(strErrorText);
            }
        }
	}
}
