/*
 * Polls every device of a DeviceArray from one background thread over a single shared link. The
 * constructor gives each device the services and starts the thread, and MainThread picks a loop
 * from device 0's connect type. Only device 0's helper opens and closes the physical link
 * (GetHardwareConnect, Disconnect), and its port object is then handed to the other devices'
 * helpers. Direct and IP links stay open while devices are served in turn by status. Modem links
 * group devices by phone number, dial a group only inside scheduled windows and hang up once every
 * device in the group is done. StopAll interrupts the helpers, aborts the thread and disconnects.
 */
using System;
using System.Collections;
using System.Threading;
using InSAT.MasterOpc.Common;

using Torleria.Opc.Vkt7;
using Torleria.Service;

namespace Torleria.Opc
{

    /// <summary>
    /// Класс для обработки всех устройств.
    /// </summary>
    internal partial class MultyDevicesReader
    {
        /// <summary>
        /// Массив устройств
        /// </summary>
        public DeviceArray _DevArray = null;
        /// <summary>
        /// Поток, в котором будут происходить обработка всех устройств
        /// </summary>
        public Thread _Thread = null;
        /// <summary>
        /// Событие-семафор, что поток стартовал
        /// </summary>
        private ManualResetEvent _startThreadEvent = new ManualResetEvent(false);
        /// <summary>
        /// Признак, что поток завершен пользователем.
        /// </summary>
        private bool m_QuitByUser = false;

        /// <summary>
        /// Сервисы
        /// </summary>
        private IServices _Services = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="devArray">Устройства</param>
        /// <param name="threadName">Имя потока</param>
        /// <param name="Services">Сервисы</param>
        public MultyDevicesReader(DeviceArray devArray, string threadName, IServices Services)
        {
            // Every loop and GetHardwareConnect treat device 0 as the owner of the connection, so
            // at least one device is required.
            if (devArray == null)
                throw new ArgumentNullException("Bad argument (devArray)!");

            if (devArray.GetCount() < 1)
                throw new ArgumentNullException("Bad argument (devices count)!");
            if (Services == null)
                throw new ArgumentNullException("Bad argument (Services)!");

            _Services = Services;
            _DevArray = devArray;
            for (int i = 0; i < _DevArray.GetCount(); i++)
            {
                // Each device gets the same services instance before the thread starts, so logging
                // works from the first poll.
                _DevArray.GetAt(i).SetServices(_Services);
            }


            // As a background thread it does not keep the process alive; all polling and
            // reconnecting happen on it.
            _Thread = new Thread(new ThreadStart(StartMainThread));
            _Thread.Name = threadName;
            _Thread.Priority = ThreadPriority.Normal;
            _Thread.IsBackground = true;
            _Thread.Start();
            // Waits at most one second for MainThread to set the event, and ignores the result.
            // StartMainThread sleeps 1000 ms before calling MainThread, so this wait normally ends
            // by its timeout.
            _startThreadEvent.WaitOne(1000, false);
        }

        /// <summary>
        /// Функция позволяет остановить все устройства.
        /// </summary>
        public void StopAll()
        {
            // _Thread is cleared below, so a second call does nothing.
            if (_Thread != null)
            {
                // The order matters. Helpers are interrupted first so that a blocking exchange
                // returns. Then the thread is aborted, and links are disconnected only after it
                // ends or a second passes. Each device's helper is interrupted, with a 500 ms
                // pause after each.
                for (int i = 0; i < _DevArray.GetCount(); i++)
                {
                    Torleria.Opc.Vkt7.Vkt7Device dev = (Torleria.Opc.Vkt7.Vkt7Device)_DevArray.GetAt(i);
                    if (dev._vkt7Helper != null)
                    {
                        dev._vkt7Helper.InterruptProcess();
                        Thread.Sleep(500);
                    }
                }

                // Abort raises ThreadAbortException inside the polling loop, which StartMainThread
                // swallows without logging.
                _Thread.Abort();

                // Waits at most one second; the method carries on whether or not the thread has
                // ended.
                _Thread.Join(1000);
                _Thread = null;

                // Every device that has a helper is disconnected, again pausing 500 ms after each.
                for (int i = 0; i < _DevArray.GetCount(); i++)
                {
                    Torleria.Opc.Vkt7.Vkt7Device dev = (Torleria.Opc.Vkt7.Vkt7Device)_DevArray.GetAt(i);
                    if (dev._vkt7Helper != null)
                    {
                        dev._vkt7Helper.Disconnect();
                        Thread.Sleep(500);
                    }
                }

            }
        }


        /// <summary>
        /// Функция запуска основного потока опрашивания устройств
        /// </summary>
        public void StartMainThread()
        {
            try
            {
                // Any exception ends the thread here; all but the ThreadAbortException raised by
                // StopAll are logged.
                Thread.Sleep(1000);
                MainThread();
            }
            catch (Exception ex) { if (!(ex is ThreadAbortException)) _Services.Logger.AddMessage(ex.Message); }
        }

        /// <summary>
        /// Функция установит соединение с прибором
        /// </summary>
        public int GetHardwareConnect()
        {

            // Opens the shared link through device 0's helper using its first comm settings.
            // Returns 1 on success, or 0 on any failure after logging why; on success the port
            // object is passed on to the other devices.
            Vkt7Device dev = (Vkt7Device)_DevArray.GetAt(0);

            int rezult = 0;

            int TypeConnect;
            int TypeMedium;
            int Port;
            int Speed;
            int DialMode;
            int WaitCarrier;
            int nInitLines;
            int nInitLineTry;
            string sModemPhone;
            string sInit;
            int lHardwareToutInMS;


            try
            {

                // Any earlier link is closed first, so the repeated calls made by the redial loops
                // always start from a closed link.
                Disconnect();


                // TypeConnect, Port, Speed, DialMode, WaitCarrier, sModemPhone and sInit are all
                // replaced from the comm settings below; nInitLines and nInitLineTry keep these
                // values.
                TypeConnect = 0;//-1, // 0 - Непосредственное 1 - Модем
                //0, // Тип среды: 0 - Коммутируемый канал [нет], 1 - Выделенный канал)
                TypeMedium = 1;
                Port = 1;
                Speed = 9600;
                DialMode = 0;// 0 - Импульсный 1 - Тоновый
                WaitCarrier = 0;
                nInitLines = 0;
                nInitLineTry = 5;
                sModemPhone = "123";
                sInit = "ATZ0\r\n";

                DeviceCommSettings commSettings;
                commSettings = (DeviceCommSettings)(dev._DevCommSettings[0]);
                // Maps the connect type to the helper's code: Direct 0, Modem 1, IPNetwork 2. Any
                // other value throws UserException, which the catch below turns into a logged 0
                // result.
                switch (commSettings._ConnectType)
                {
                    case DeviceCommSettings.TConnectTypes.Direct:
                        TypeConnect = 0;
                        break;
                    case DeviceCommSettings.TConnectTypes.Modem:
                        TypeConnect = 1;
                        break;
                    case DeviceCommSettings.TConnectTypes.IPNetwork:
                        TypeConnect = 2;
                        break;
                    default:
                        throw new UserException("Недопустимый параметр!", _Services);
                }
                string commName = commSettings._CommName;
                // Removing the COM prefix turns a name such as COM3 into port 3; for IP links that
                // number is then replaced by _IPPort.
                commName = commName.Replace("COM", "");
                Port = Int32.Parse(commName);
                if (commSettings._ConnectType == DeviceCommSettings.TConnectTypes.IPNetwork)
                {
                    Port = commSettings._IPPort;
                }
                Speed = commSettings._BaudRate;

                // The dial mode is checked for every connect type, not only modem: Impulse gives
                // 0, Tone gives 1, and anything else throws UserException.
                switch (commSettings._DialMode)
                {
                    case DeviceCommSettings.TDialMode.Impulse:
                        DialMode = 0;
                        break;
                    case DeviceCommSettings.TDialMode.Tone:
                        DialMode = 1;
                        break;
                    default:
                        throw new UserException("Недопустимый параметр!", _Services);
                }

                // The carrier wait is 25 for direct links and 120 for modem and IP links.
                WaitCarrier = TypeConnect == 0 ? 25 : 120;
                lHardwareToutInMS = commSettings._HardwareTout;
                sModemPhone = commSettings._PhoneNumber;

                // For IP links the init-string argument carries the IP address; otherwise the
                // modem init string is sent with CR LF appended.
                if (commSettings._ConnectType == DeviceCommSettings.TConnectTypes.IPNetwork)
                {
                    sInit = commSettings._IPAddress;
                }
                else
                {
                    sInit = commSettings._InitStr + "\r\n";
                }

                rezult = (int)(dev._vkt7Helper.Connect(TypeConnect,
                          Port, Speed, sInit, sModemPhone,
                          DialMode, WaitCarrier, nInitLineTry, nInitLines, lHardwareToutInMS));
                // Connect results below 1 count as failure. The helper's last error is logged only
                // when m_QuitByUser is false.
                if (rezult < 1)
                {
                    if (m_QuitByUser == false)
                    {
                        string rezultStr = (string)dev._vkt7Helper.GetLastError();
                        // A helper message containing the timeout text is replaced with a general
                        // connection-failure message before logging.
                        if (rezultStr.IndexOf("тайм-аут") != -1)
                            rezultStr = "Не удалось установить соединение!";

                        _Services.Logger.AddMessage(rezultStr);
                    }
                    // A failed attempt closes the link again before returning 0.
                    Disconnect();
                    return 0;
                }

            }
            catch (Exception ex)
            {
                // Exceptions here, including a UserException for bad settings or a failed
                // Int32.Parse of the port name, are logged and reported as 0 without calling
                // Disconnect.
                _Services.Logger.AddMessage(ex.Message);
                return 0;
            }


            // The port object held by device 0's helper is copied to the helpers of devices 1
            // onward, so all devices exchange data over the one open port.
            object ptrComObj = 0;
            dev._vkt7Helper.GetCommPortPtr(ref ptrComObj);
            for (int i = 1; i < _DevArray.GetCount(); i++)
            {
                dev = (Vkt7Device)_DevArray.GetAt(i);
                dev._vkt7Helper.SetCommPortPtr(ref ptrComObj);
            }



            return 1;
        }


        /// <summary>
        /// Функция отключит соединение с прибором
        /// </summary>
        public void Disconnect()
        {

            // Only device 0's helper is told to disconnect, because it holds the link. A result
            // below 1 is logged unless m_QuitByUser is set.
            Vkt7Device dev = (Vkt7Device)_DevArray.GetAt(0);

            int rezult = 0;
            rezult = (int)(dev._vkt7Helper.Disconnect());
            if (rezult < 1)
            {
                if (m_QuitByUser == false)
                {
                    string rezultStr = (string)dev._vkt7Helper.GetLastError();
                    _Services.Logger.AddMessage(rezultStr);
                }
            }
        }


        #region MainThreadFunctions
        /// <summary>
        /// Основная функция в потоке, которая отвечает за обработку устройств
        /// </summary>
        public void MainThread()
        {
            // Releases the constructor's wait; the 100 ms pause follows before any connecting.
            _startThreadEvent.Set();
            Thread.Sleep(100);

            //ЕСЛИ В ИНИЦИАЛИЗИРОВАННОГО ПРИБОРА параметр ТипСреды=1 (ВЫДЕЛЕННЫЙ КАНАЛ),
            //ТО УСТАНАВЛИВАЕТСЯ СОЕДИНЕНИЕ С ПРИБОРАМИ (ОБЩИЙ ВЫЗОВ);
            //ИНАЧЕ (В ИНИЦИАЛИЗИРОВАННОГО ПРИБОРА ТипСреды=0 (ДОЗВОН ПО КОММУТИРУЕМОМУ КАНАЛУ))
            //БУДЕТ ВЫПОЛНЯТЬСЯ В ПОТОКЕ ДИСПЕТЧЕРИЗАЦИИ;
            Vkt7Device dev = (Vkt7Device)_DevArray.GetAt(0);
            DeviceCommSettings commSettings;
            commSettings = (DeviceCommSettings)(dev._DevCommSettings[0]);

            // The whole array follows device 0's settings: Direct and IPNetwork take the
            // continuous loop, and only Modem takes the dial schedule.
            if (commSettings._ConnectType != DeviceCommSettings.TConnectTypes.Modem)
            {
                MainThreadByCommon(commSettings);
            }
            else
            {
                MainThreadByModem(commSettings);
            }
        }

        /// <summary>
        /// Главный поток для Непосредственного и Выделенного порта
        /// </summary>
        public void MainThreadByCommon(DeviceCommSettings devSettings)
        {
            Vkt7Device dev = (Vkt7Device)_DevArray.GetAt(0);

            // A failed first connect ends the thread at once for Direct and IP links, with no
            // retry. A Modem link still proceeds if the helper reports the port open.
            int rezult = GetHardwareConnect();
            if (rezult < 1)
            {

                if (devSettings._ConnectType == DeviceCommSettings.TConnectTypes.Direct || devSettings._ConnectType == DeviceCommSettings.TConnectTypes.IPNetwork)
                {
                    return;
                }

                if (dev._vkt7Helper.m_IsCommPortOpened < 1)
                {
                    return;
                }
            }


            // A short pause after connecting before the first device is served.
            Thread.Sleep(250);

            // This loop has no exit; it ends only when the thread is aborted or an exception
            // reaches StartMainThread.
            while (true)
            {
                for (int i = 0; i < _DevArray.GetCount(); i++)
                {
                    int cnt = 0;
                    int k = 0;

                    // CalcNotSkipCntDevices first sets every SKIP device back to UNKNOWN, so cnt
                    // normally equals the device count. The call also sleeps 250 ms on every
                    // device turn.
                    cnt = CalcNotSkipCntDevices();

                    #region Перезвон

                    // For modem links, a lost carrier or an empty count triggers hang-up, a wait
                    // of _ConnectTout seconds (for example 30 gives 30 000 ms) and a redial. After
                    // a successful redial every device is set back to UNKNOWN so that each
                    // reconnects; after a failed one the loop moves to the next index.
                    if (devSettings._ConnectType == DeviceCommSettings.TConnectTypes.Modem)
                    {
                        if ((dev._vkt7Helper.m_IsModemConnected < 1) || cnt == 0)
                        {
                            Disconnect();
                            Thread.Sleep(devSettings._ConnectTout * 1000);

                            rezult = GetHardwareConnect();
                            if (rezult > 0)
                            {
                                k = 0;
                                while (k < _DevArray.GetCount())
                                {
                                    _DevArray.GetAt(k)._Status = BasicDevice.Status.UNKNOWN;
                                    cnt = _DevArray.GetCount();
                                    k++;
                                }
                            }
                            else
                                continue;
                        }
                    }
                    #endregion

                    // With nothing to poll, the thread idles 15 s before the next index.
                    if (cnt == 0)
                    {
                        Thread.Sleep(15000);
                    }
                    else
                    {
                        // Each pass serves one device by status. An UNKNOWN device tries
                        // GetConnect, a WORK device runs one WorkLoop, and a SKIP device is passed
                        // over after 100 ms. Any failure costs a 10 s wait.
                        dev = (Vkt7Device)_DevArray.GetAt(i);
                        switch (dev._Status)
                        {
                            case BasicDevice.Status.UNKNOWN:
                                if (dev.GetConnect() < 1)
                                {
                                    Thread.Sleep(10000);
                                    // Because the switch is the last statement in the for body,
                                    // this continue has the same effect as break: it moves on to
                                    // the next device.
                                    continue;
                                }
                                break;
                            case BasicDevice.Status.WORK:
                                if (dev.WorkLoop() < 1)
                                {
                                    Thread.Sleep(10000);
                                    continue;
                                }
                                break;
                            case BasicDevice.Status.SKIP:
                                Thread.Sleep(100);
                                break;
                        }
                    }
                }//for
            }
        }

        /// <summary>
        /// Главный поток для Модемного порта
        /// </summary>
        public void MainThreadByModem(DeviceCommSettings loc_devSettings)
        {
            int i = 0;
            int k = 0;

            Vkt7Device el = null;

            //является массивом групп устройств (ArrayList) 
            //Каждый элемент массива - группа устройств, 
            //в которых телефонные номера одинаковы.
            ArrayList arraysListOfGroups = new ArrayList();
            //является массивом календарей переключений для группы устройств
            //arraysListOfGroups[i] ~ arraysListOfDateArray4Reglament[k]
            ArrayList arraysListOfDateArray4Reglament = new ArrayList();
            //Календарь переключений
            DateArray4ReglamentArray dateArray4Reglament = null;
            //Цикл предназначен для формирования групп устройств.
            //В группу входят устройства, у которых одинаковы телефонные 
            //номера.
            for (i = 0; i < _DevArray.GetCount(); i++)
            {
                // Groups devices by the phone number in their first comm settings, in first-seen
                // order. For example, numbers A, B, A for devices 0, 1, 2 give groups [0, 2] and
                // [1].
                el = (Vkt7Device)_DevArray.GetAt(i);

                if (arraysListOfGroups.Count == 0)
                {
                    DeviceArray arrayOfDevices = new DeviceArray();
                    arrayOfDevices.Add(el);
                    arraysListOfGroups.Add(arrayOfDevices);
                    continue;
                }

                bool found = false;

                for (k = 0; k < arraysListOfGroups.Count; k++)
                {
                    DeviceArray arrayOfDevices = (DeviceArray)(arraysListOfGroups[k]);
                    DeviceCommSettings dcs1 = (DeviceCommSettings)arrayOfDevices.GetAt(0)._DevCommSettings[0];
                    DeviceCommSettings dcs2 = (DeviceCommSettings)el._DevCommSettings[0];
                    if (dcs1._PhoneNumber == dcs2._PhoneNumber)
                    {
                        arrayOfDevices.Add(el);
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    DeviceArray arrayOfDevices = new DeviceArray();
                    arrayOfDevices.Add(el);
                    arraysListOfGroups.Add(arrayOfDevices);
                    continue;
                }
            }

            //Проверяем объявленные для устройства - dial_time / dial_interval
            //Для устройств, которые сгруппированы и, соответственно, работают
            //через один порт, за телефон, -   dial_time / dial_interval 
            //должны быть одинаковыми - иначе ошибка АСДУ Пользователю 
            //- в этом случае дозвон никогда не произойдет.
            for (i = 0; i < arraysListOfGroups.Count; i++)
            {
                // Devices in one group are dialled together, so they must share _call_time and
                // _call_enable_interval. A mismatch throws UserException, which ends the thread
                // and is logged by StartMainThread.
                DeviceArray arrayOfDevices = (DeviceArray)(arraysListOfGroups[i]);
                el = (Vkt7Device)arrayOfDevices.GetAt(0);
                TimeSpan dt1 = el._call_time;
                TimeSpan di1 = el._call_enable_interval;
                for (k = 1; k < arrayOfDevices.GetCount(); k++)
                {
                    el = (Vkt7Device)arrayOfDevices.GetAt(k);
                    TimeSpan dt2 = el._call_time;
                    TimeSpan di2 = el._call_enable_interval;
                    if (dt2 != dt1)
                    {
                        throw new UserException("Для устройств, использующих один СОМ-порт и телефон время дозвона должно быть задано одинаковым!", _Services);
                    }
                    if (di2 != di1)
                    {
                        throw new UserException("Для устройств, использующих один СОМ-порт и телефон разрешенный интервал дозвона должен быть задан одинаковым!", _Services);
                    }
                }
            }
            //Необходимо по каждому устройству создать календарь переключений
            //с учетом времени дозвона и периода дозвона. Поэтому, создаем
            //календари для каждой группы устройств.
            for (i = 0; i < arraysListOfGroups.Count; i++)
            {
                DeviceArray arrayOfDevices = (DeviceArray)(arraysListOfGroups[i]);
                el = (Vkt7Device)arrayOfDevices.GetAt(0);
                // One schedule per group is built from its first device's call time and period;
                // the schedule at index i belongs to group i.
                dateArray4Reglament = CreateDateArray4Reglament(el._call_time, el._call_period);
                arraysListOfDateArray4Reglament.Add(dateArray4Reglament);
            }


            //Этот массив содержит индекс календаря из группы календарей, при котором
            //произошел успешный дозвон
            int[] arraysOfIndexOfSuccessDial = new int[arraysListOfGroups.Count];

            // checkedDay records the calendar day so that a change of day can be detected below.
            DateTime checkedDay = DateTime.Now;
            Vkt7Device firstDev = (Vkt7Device)_DevArray.GetAt(0);

            while (true)
            {
                for (i = 0; i < arraysListOfGroups.Count; i++)
                {
                    DeviceArray devicesOfGroup = (DeviceArray)(arraysListOfGroups[i]);
                    el = (Vkt7Device)devicesOfGroup.GetAt(0);

                    #region Дозвон
                    bool is_dial_allowed = false;
                    int m1 = 0;

                    // Dialling is considered only while device 0's helper reports no modem
                    // connection. While a call is up, this block is skipped and the group's
                    // devices are polled directly.
                    if (firstDev._vkt7Helper.m_IsModemConnected == 0)
                    {
                        m1 = 0;
                        dateArray4Reglament = (DateArray4ReglamentArray)(arraysListOfDateArray4Reglament[i]);
                        // Before a dial attempt, every device in the group is marked as not
                        // connected and not ready to disconnect.
                        for (int k1 = 0; k1 < devicesOfGroup.GetCount(); k1++)
                        {
                            el = (Vkt7Device)devicesOfGroup.GetAt(k1);
                            el._object_connected = false;
                            el._ready_for_disconnect = false;
                        }
                        is_dial_allowed = false;

                        // On the first pass on a new day, a single-slot schedule has its slot
                        // marked unknown again so that it can be dialled that day. checkedDay is
                        // refreshed only here.
                        if (checkedDay.Day != DateTime.Now.Day)
                        {
                            if (dateArray4Reglament.GetCount() == 1)
                            {
                                dateArray4Reglament.GetAt(0)._isUnknown = true;
                            }
                            checkedDay = DateTime.Now;
                        }

                        m1 = 0;
                        // Finds the first slot that is still unknown or has a zero _date, and
                        // whose window contains now. The window starts at midnight plus _date and
                        // lasts _call_enable_interval; for example, _date 02:00 and an interval of
                        // 1 h allow dialling from 02:00 until 03:00. A zero _call_time allows any
                        // such slot at any time.
                        while (m1 < dateArray4Reglament.GetCount())
                        {
                            if (dateArray4Reglament.GetAt(m1)._isUnknown == true ||
                                dateArray4Reglament.GetAt(m1)._date == TimeSpan.Zero
                                )
                            {
                                DateTime now =
                                    DateTime.Now;
                                DateTime slotStart =
                                    new DateTime(now.Year, now.Month, now.Day, 0, 0, 0) +
                                    dateArray4Reglament.GetAt(m1)._date;
                                if (el._call_time == TimeSpan.Zero ||
                                    ((now >= slotStart) && (now < (slotStart + el._call_enable_interval))))
                                {
                                    // The chosen slot index is kept so that a finished session can
                                    // mark exactly that slot done.
                                    arraysOfIndexOfSuccessDial[i] = m1;
                                    is_dial_allowed = true;
                                    break;
                                }
                            }
                            m1++;
                        }

                        // With no open window, the group is skipped; after the last group the
                        // thread sleeps 30 s before the next round.
                        if (is_dial_allowed == false)
                        {
                            if (i != arraysListOfGroups.Count - 1)
                            {
                                continue;
                            }
                            else
                            {
                                Thread.Sleep(30000);
                                continue;
                            }
                        }
                        else
                        {
                            //Для устройств, которые были подключены через модем, устанавливаем в true
                            //признак неизвестности времени дозвона.
                            m1 = 0;
                            // Once dialling is allowed, every slot of the group's schedule is
                            // marked unknown again. Only the slot recorded in
                            // arraysOfIndexOfSuccessDial is cleared when the session ends.
                            while (m1 < dateArray4Reglament.GetCount())
                            {
                                dateArray4Reglament.GetAt(m1)._isUnknown = true;
                                m1++;
                            }

                            loc_devSettings = (DeviceCommSettings)(el._DevCommSettings[0]);

                            //Устанавливаем соединение, если надо, и затем переходим на линию
                            int n1;
                            // Makes up to _call_try_cnt attempts, and each GetHardwareConnect
                            // closes the previous link first. The loop stops at the first attempt
                            // after which device 0's helper reports a modem connection, and marks
                            // every device in the group as connected.
                            for (n1 = 0; n1 < el._call_try_cnt; n1++)
                            {
                                int rezult = GetHardwareConnect();

                                if (rezult < 1)
                                {
                                    _Thread.Priority = ThreadPriority.Normal;
                                    Disconnect();
                                }
                                else
                                {
                                    //Ждем разрыва 
                                    Thread.Sleep(100);
                                    if (firstDev._vkt7Helper.m_IsModemConnected != 0)
                                    {
                                        for (int k2 = 0; k2 < devicesOfGroup.GetCount(); k2++)
                                        {
                                            el = (Vkt7Device)devicesOfGroup.GetAt(k2);
                                            el._object_connected = true;
                                        }
                                        break;
                                    }
                                }

                            }

                            // If no attempt produced a connection, the group waits for the next
                            // round.
                            if (firstDev._vkt7Helper.m_IsModemConnected == 0)
                            {
                                continue;
                            }
                        }

                    }
                    #endregion

                    #region Основной цикл обработки приборов

                    // Starts true and is cleared by any device that is not connected, not ready,
                    // or not allowed to disconnect; the call ends only if it stays true.
                    bool doibeginToDisconnect = true;

                    int m;
                    for (m = 0; m < devicesOfGroup.GetCount(); m++)
                    {
                        // When the count reports no devices to poll, the link is dropped and the
                        // whole group is reset and set to SKIP.
                        int cnt = CalcNotSkipCntDevices();
                        if (cnt == 0)
                        {
                            Disconnect();
                            Thread.Sleep(500);
                            for (int t = 0; t < devicesOfGroup.GetCount(); t++)
                            {
                                Vkt7Device dev = (Vkt7Device)devicesOfGroup.GetAt(t);
                                dev._object_connected = false;
                                dev._ready_for_disconnect = false;
                                dev._can_disconnect = false;
                                dev._Status = BasicDevice.Status.SKIP;
                            }
                            break;
                        }

                        el = (Vkt7Device)devicesOfGroup.GetAt(m);
                        // A device the dial step did not mark as connected keeps the session from
                        // ending.
                        if (el._object_connected == false)
                        {
                            doibeginToDisconnect = false;
                            continue;
                        }
                        switch (el._Status)
                        {
                            // An UNKNOWN device connects and runs one WorkLoop in the same pass. A
                            // failure, or a SKIP status, jumps past the readiness checks below and
                            // leaves doibeginToDisconnect unchanged for this device.
                            case BasicDevice.Status.UNKNOWN:
                                if (el.GetConnect() < 1)
                                {
                                    continue;
                                }
                                if (el.WorkLoop() < 1)
                                {
                                    continue;
                                }
                                break;
                            case BasicDevice.Status.WORK:
                                if (el.WorkLoop() < 1)
                                {
                                    continue;
                                }
                                break;
                            case BasicDevice.Status.SKIP:
                                Thread.Sleep(100);
                                continue;
                        }

                        // A device with no hourly, daily, monthly or total archive attributes has
                        // nothing left to read and is marked ready here; otherwise
                        // _ready_for_disconnect is left as it is.
                        if (el._attributesArrayArchHour.GetCount() == 0 &&
                            el._attributesArrayArchDaily.GetCount() == 0 &&
                            el._attributesArrayArchMonth.GetCount() == 0 &&
                            el._attributesArrayArchItogi.GetCount() == 0
                            )
                        {
                            el._ready_for_disconnect = true;
                        }


                        // _can_disconnect must also be true; this method only ever sets it to
                        // false.
                        if (el._ready_for_disconnect == false || el._can_disconnect == false)
                        {
                            doibeginToDisconnect = false;
                        }

                    }

                    // When every device agrees, the call is ended and the dialled slot is marked
                    // done (_isUnknown false) so it is not chosen again until reset. All devices
                    // are set to SKIP, and CalcNotSkipCntDevices returns them to UNKNOWN on a
                    // later pass.
                    if (doibeginToDisconnect == true)
                    {
                        Disconnect();
                        Thread.Sleep(500);
                        dateArray4Reglament.GetAt(arraysOfIndexOfSuccessDial[i])._isUnknown = false;
                        for (int t = 0; t < devicesOfGroup.GetCount(); t++)
                        {
                            Vkt7Device dev = (Vkt7Device)devicesOfGroup.GetAt(t);
                            dev._object_connected = false;
                            dev._ready_for_disconnect = false;
                            dev._can_disconnect = false;
                            dev._Status = BasicDevice.Status.SKIP;
                        }
                        continue;
                    }
                    #endregion

                }//for groups

            }
        }

        /// <summary>
        /// Функция считает количество устройств, которые необходимо допрашивать
        /// </summary>
        /// <returns>Возвращает количество устройств</returns>
        public int CalcNotSkipCntDevices()
        {
            // Has a side effect: every SKIP device is first reset to UNKNOWN, then after 250 ms
            // the devices that are not SKIP are counted. For example, WORK, SKIP, UNKNOWN becomes
            // WORK, UNKNOWN, UNKNOWN and returns 3, unless another thread sets SKIP during the
            // pause.
            int cnt = 0;
            int k = 0;

            k = 0;
            while (k < _DevArray.GetCount())
            {
                if (_DevArray.GetAt(k)._Status == BasicDevice.Status.SKIP)
                {
                    _DevArray.GetAt(k)._Status = BasicDevice.Status.UNKNOWN;
                }
                k++;
            }
            Thread.Sleep(250);
            k = 0;
            while (k < _DevArray.GetCount())
            {
                if (_DevArray.GetAt(k)._Status != BasicDevice.Status.SKIP)
                {
                    cnt++;
                }
                k++;
            }

            return cnt;
        }
        #endregion
    }
}
