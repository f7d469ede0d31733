/*
 * Drives one Pyramid device through an ActiveX helper control hosted on a dialog, turning OPC
 * reads, writes and subscriptions into helper calls. ValidateDevCommSettings collects the
 * Connection properties. GetConnect then sets the exchange parameters, checks that the device
 * reports the expected version and loads its variable description, and only after that sets WORK
 * and signals _deviceConnected. Read and Write wait on that event and only enqueue items under a
 * lock, while WorkLoop drains the queues and serves queued writes ahead of every single read.
 * ReadItem caches each value with a quality derived from the helper's reply, and GetOpcValueByItem
 * serves that cache, substituting a typed zero with COMM_FAILURE whenever the device is not
 * working or the item is marked unknown.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using InSAT.MasterOpc.Common;
using InSAT.OPC;


namespace Torleria.Opc.Pyramid
{
    /// <summary>
    /// The class is not partial, so _Status, _Services, _driver, _device and _commSettings, which
    /// it uses throughout, are inherited from BasicDevice or above.
    /// </summary>
    class PyramidDevice : BasicDevice
    {
        #region Fields
        /// <summary>
        /// Error code passed to UpdateSimpleWrite for every refused or failed write, whether the
        /// item is read-only or the helper rejected the write.
        /// </summary>
        private const int OPC_BAD_RIGHTS = unchecked((int)0xC0040006);
        /// <summary>
        /// Reply codes shared by the helper calls in this class: zero is success and minus one
        /// means the device did not answer. In ReadItem, replies above zero are not failures but
        /// data-state codes mapped to a quality.
        /// </summary>
        public const int RET_FATAL_ERROR = -2, RET_DEV_NOT_FOUND = -1, RET_OK = 0;

        /// <summary>
        /// Retry timeout and try count from the Connection element; GetConnect is the only method
        /// that reads them.
        /// </summary>
        private int _ErrTout;
        private int _NumOfTry;
        /// <summary>
        /// Password passed to the helper in GetConnect; only ValidateDevCommSettings assigns it.
        /// </summary>
        private string _Password;

        /// <summary>
        /// Application startup folder, used for both library paths and for the Data folder that
        /// holds description files.
        /// </summary>
        private string _appPath;
        /// <summary>
        /// GetConnect compares this with the version the device reports and refuses a mismatch.
        /// </summary>
        private string _DeviceVersion;
        /// <summary>
        /// Lets InitPyramidHelper load the libraries once; it is set only after a successful load.
        /// </summary>
        private bool _PyramidHelperInited;

        public ItemAttributesArray _attributesArrayAll;

        /// <summary>
        /// When false, static items (those with _NonStatic zero) are polled no more often than
        /// _StaticPeriod; when true, they follow their subscription period like every other item.
        /// </summary>
        private bool _AlwaysReadStaticVars;
        private TimeSpan _StaticPeriod;


        /// <summary>
        /// _PyramidHelper is the control taken from this dialog, so every helper call in the class
        /// goes through the dialog's control instance.
        /// </summary>
        PyramidModuleDlg _PyramidModule;
        public AxPYRAMIDMODULELib.AxCPyramidHelper _PyramidHelper;

        /// <summary>
        /// Items with a nonzero subscription interval, checked on every WorkLoop pass against their
        /// own periods.
        /// </summary>
        private ItemAttributesArray _SubscribeItems;
        /// <summary>
        /// One-shot read and write queues that Read and Write fill and WorkLoop drains; both sides
        /// lock the array object itself.
        /// </summary>
        private ItemAttributesArray _ReadItems;
        private ItemAttributesArray _WriteItems;

        /// <summary>
        /// Stays unsignalled until GetConnect loads the description; Read and Write block on it, so
        /// no request is queued before the first successful connect.
        /// </summary>
        public System.Threading.ManualResetEvent _deviceConnected;
        #endregion

        #region Methods
        /// <summary>
        /// DeviceName is the device version whose description the device must find (Data\&lt;version&gt;.p2p).
        /// The module's libraries are loaded later, by the reader thread before it opens the line.
        /// </summary>
        public PyramidDevice(IElementOptions options, MainDriver driver, IItemCallback callback, IServices Services, string DeviceName)
            : base(options, driver, callback, Services)
        {
            _appPath = Application.StartupPath;
            _DeviceVersion = DeviceName;

            _attributesArrayAll = new ItemAttributesArray();
            _SubscribeItems = new ItemAttributesArray();
            _ReadItems = new ItemAttributesArray();
            _WriteItems = new ItemAttributesArray();
            _deviceConnected = new ManualResetEvent(false);

            // The helper comes from a freshly created dialog, and no helper call is made here, so
            // construction touches neither the libraries nor the line.
            _PyramidModule = new PyramidModuleDlg();
            _PyramidHelper = _PyramidModule._PyramidHelper;
        }

        /// <summary>
        /// Empties the subscription, read and write lists when the object is collected.
        /// </summary>
        ~PyramidDevice()
        {
            _SubscribeItems.Clear();
            _ReadItems.Clear();
            _WriteItems.Clear();
        }

        public override IDriverElement CreateVariableItem(InSAT.MasterOpc.Common.IElementOptions options, InSAT.MasterOpc.Common.IItemCallback callback)
        {
            IDriverElement item = null;

            // Category decides the element class; a missing Category property is reported to the
            // user as a configuration error rather than replaced by a default.
            InSAT.MasterOpc.Common.IProperty prop = options.Properties.Find("Category");
            if (prop == null)
            {
                throw new UserException(String.Format("Не найдено свойство \"Category\" для элемента с kind=={0}", options.Kind), _Services);
            }

            string Category = (string)prop.Value;
            // Only DriverItem and Group may sit under a device. A nested Device and any other
            // category throw, so the method never returns null.
            switch (Category)
            {
                case "DriverItem":
                    item = new DriverItem(options, _driver, callback, _device, _Services);
                    break;
                case "Group":
                    item = new Group(options, _driver, callback, _device, _Services);
                    break;
                case "Device":
                    throw new UserException(String.Format("Недопустимо создание переменной 'Устройство' не на верхнем уровне!"), _Services);
                default:
                    throw new UserException(String.Format("Неизвестный тип категории для элемента с kind=={0}", options.Kind), _Services);
            }

            return item;

        }

        /// <summary>
        /// Acts only on Connection elements; every other kind passes through without any check.
        /// </summary>
        public override void ValidateDevCommSettings(InSAT.MasterOpc.Common.IElementOptions options)
        {
            if (options.Kind == "Connection")
            {
                // A device accepts one Connection element: once _device._commSettings is set, a
                // second one is rejected.
                if (null != _device._commSettings)
                    throw new UserException(String.Format("Несоответствие категорий! Недопустимо создание более одной переменной 'Канал связи' для устройства!"), _Services);
                else
                {
                    // Each property below is mandatory, and a missing one throws with its display
                    // name, so validation stops at the first absent property.
                    InSAT.MasterOpc.Common.IProperty prop = null;

                    string strConnectType = "";
                    string strCommPort = "";
                    int nBaudRate = 0;
                    string strModemInitStr = "";
                    string strDialMode = "";
                    string strPhoneNumber = "";
                    int nNetAddress = 0;
                    int nConnectTimeout = 0;

                    string strIPAddress = "";
                    int nIPPort = 0, nErrTout = 0, nNumOfTry = 0;
                    string strPassword = "";

                    prop = options.Properties.Find("ConnectType");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Тип соединения' переменной 'Канал связи'!"), _Services);
                    else
                        strConnectType = (string)prop.Value;

                    prop = options.Properties.Find("CommPort");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'COM-порт' переменной 'Канал связи'!"), _Services);
                    else
                        strCommPort = (string)prop.Value;

                    prop = options.Properties.Find("BaudRate");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Скорость обмена' переменной 'Канал связи'!"), _Services);
                    else
                        nBaudRate = (int)prop.Value;

                    prop = options.Properties.Find("ModemInitStr");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Строка инициализации модема' переменной 'Канал связи'!"), _Services);
                    else
                        strModemInitStr = (string)prop.Value;

                    prop = options.Properties.Find("DialMode");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Режим набора номера' переменной 'Канал связи'!"), _Services);
                    else
                        strDialMode = (string)prop.Value;

                    prop = options.Properties.Find("PhoneNumber");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Номер телефона' переменной 'Канал связи'!"), _Services);
                    else
                        strPhoneNumber = (string)prop.Value;

                    prop = options.Properties.Find("NetAddress");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Сетевой номер' переменной 'Канал связи'!"), _Services);
                    else
                        nNetAddress = (int)prop.Value;

                    prop = options.Properties.Find("ConnectTimeout");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Тайм-аут на повторное соединение' переменной 'Канал связи'!"), _Services);
                    else
                        nConnectTimeout = (int)prop.Value;

                    prop = options.Properties.Find("IPAddress");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'IP адрес' переменной 'Канал связи'!"), _Services);
                    else
                        strIPAddress = (string)prop.Value;

                    prop = options.Properties.Find("IPPort");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'IP порт' переменной 'Канал связи'!"), _Services);
                    else
                        nIPPort = (int)prop.Value;

                    // Unlike the line settings, the retry timeout, try count and password are also
                    // kept in fields, because GetConnect reads them from there and not from the
                    // settings object.
                    prop = options.Properties.Find("ErrTout");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Тайм-аут на повтор запроса' переменной 'Канал связи'!"), _Services);
                    else
                    {
                        nErrTout = (int)prop.Value;
                        _ErrTout = nErrTout;
                    }


                    prop = options.Properties.Find("NumOfTry");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Число попыток запрсов' переменной 'Канал связи'!"), _Services);
                    else
                    {
                        nNumOfTry = (int)prop.Value;
                        _NumOfTry = nNumOfTry;
                    }

                    prop = options.Properties.Find("Password");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'Пароль' переменной 'Канал связи'!"), _Services);
                    else
                    {
                        strPassword = (string)prop.Value;
                        _Password = strPassword;
                    }


                    // The static-polling switch and period are kept only in fields, where
                    // ReadSubscribeValues reads them.
                    prop = options.Properties.Find("AlwaysReadStatic");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'IgnoreStatic' переменной 'Канал связи'!"), _Services);
                    else
                        _AlwaysReadStaticVars = (bool)prop.Value;


                    prop = options.Properties.Find("StaticPeriod");
                    if (null == prop)
                        throw new UserException(String.Format("Некорректное значение свойства 'StaticPeriod' переменной 'Канал связи'!"), _Services);
                    else
                        _StaticPeriod = (TimeSpan)prop.Value;

                    // The settings object is built only after every property was found, so a
                    // failed check leaves _device._commSettings null and a later Connection
                    // element is still accepted.
                    _device._commSettings = new DeviceCommSettings(strConnectType, strCommPort, nBaudRate, strModemInitStr, strDialMode,
                        strPhoneNumber, nNetAddress, nConnectTimeout, strIPAddress, nIPPort);
                }
            }

        }

        /// <summary>
        /// One polling pass runs subscribed reads, then queued reads, then queued writes. Each
        /// stage checks the status itself, so a stage that sets SKIP stops the later ones. The pass
        /// returns 1 whatever happened.
        /// </summary>
        public override int WorkLoop()
        {
            if (_Status != Status.WORK)
                return (1);

            ReadSubscribeValues();
            ReadNotSubscribedValues();
            WriteNotSubscribedValues();

            return 1;
        }

        /// <summary>
        /// Polls the subscribed items whose period has elapsed, measured from each item's
        /// _LastAskedTime. The first failed read sets SKIP and ends the pass, so the remaining
        /// items wait for a later pass.
        /// </summary>
        public int ReadSubscribeValues()
        {
            if (_Status != Status.WORK)
                return 1;

            for (int i = 0; i < _SubscribeItems.GetCount(); i++)
            {
                // Queued writes are drained before each subscribed read rather than once per pass,
                // so a pending write is not held back by a long subscription list.
                WriteNotSubscribedValues();

                ItemAttributes attr = _SubscribeItems.GetAt(i);
                DriverItem item = attr._DriverItem;


                // For a static item with static polling in force, both _StaticPeriod and the
                // subscription period must have passed, so the effective interval is the larger of
                // the two. Example: _StaticPeriod 1 hour with a 10 s subscription reads the item
                // about hourly; with _StaticPeriod 5 s it is read every 10 s.
                if ((item._iAttr._NonStatic == 0) && (!_AlwaysReadStaticVars))
                {
                    if (DateTime.Now - item._LastAskedTime >= _StaticPeriod)
                    {
                        if ((DateTime.Now - item._LastAskedTime) >= item._ParentSubscribePeriod)
                        {
                            if (ReadItem(item) < 1)
                            {
                                _Status = Status.SKIP;
                                return 0;
                            }
                        }
                    }
                }
                else
                {
                    // Non-static items, and every item when _AlwaysReadStaticVars is set, follow
                    // only the subscription period.
                    if ((DateTime.Now - item._LastAskedTime) >= item._ParentSubscribePeriod)
                    {
                        if (ReadItem(item) < 1)
                        {
                            _Status = Status.SKIP;
                            return 0;
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Reads one item through the helper and caches the result in _LastVal with a quality built
        /// from the reply. It returns 0 only for the fatal and device-not-found replies, leaving
        /// the previous value in place and marking the item unknown. Any other reply, including
        /// those mapped to BAD, returns 1.
        /// </summary>
        public int ReadItem(DriverItem item)
        {
            // The helper takes a 16-bit ID, so the item ID is cast to ushort.
            ushort ItemID = (ushort)item._iAttr._ID;

            object protoVal1 = null, protoVal2 = null;
            object val = null;

            OpcQuality quality = OpcQuality.GOOD;

            int reply = (int)_PyramidHelper.ReadItem(ItemID, out val, out protoVal1, out protoVal2);

            // The helper returns two forms of the value: ListIndex items take the first and every
            // other item the second. The plain val output is overwritten either way.
            if (item._iAttr._ListMember != "ListIndex")
                val = protoVal2;
            else
                val = protoVal1;

            switch (reply)
            {
                // Fatal reply: the item is marked unknown, but setting SKIP is left to the caller,
                // which does so when it sees 0.
                case RET_FATAL_ERROR:
                    {
                        item._iAttr._IsUnknown = true;
                        return 0;
                    }
                // No answer from the device: besides marking the item unknown, the device is set
                // to SKIP here and its net address is logged.
                case RET_DEV_NOT_FOUND:
                    {
                        item._iAttr._IsUnknown = true;
                        _Status = Status.SKIP;
                        _Services.Logger.AddMessage(String.Format("Устройство №{0} не отвечает!", _commSettings._NetAddress));
                        return 0;
                    }
                default:
                    {
                        // Remaining replies carry data state: 0 gives GOOD, 2 UNCERTAIN, 4
                        // OUT_OF_SERVICE, 10 COMM_FAILURE, and every other code BAD. Example:
                        // reply 2 with a second value of 12.5 caches 12.5 as UNCERTAIN.
                        switch (reply)
                        {
                            case 0: quality = OpcQuality.GOOD; break;  // OK
                            case 1: quality = OpcQuality.BAD; break; // NO_DATA
                            case 2: quality = OpcQuality.UNCERTAIN; break; // DATA_OLD 
                            case 3: quality = OpcQuality.BAD; break; // NO_DESCR_IN_TABLE
                            case 4: quality = OpcQuality.OUT_OF_SERVICE; break; // DATA_ERROR
                            case 5: quality = OpcQuality.BAD; break; // NO_DATA_YET 
                            case 6: quality = OpcQuality.BAD; break; // OVERFULL_BUFF
                            case 7: quality = OpcQuality.BAD; break; // OP_NOT_EXECUTED 
                            case 8: quality = OpcQuality.BAD; break; // UNKNOWN_ERR 
                            case 9: quality = OpcQuality.BAD; break; // TRY_AGAIN!  
                            case 10: quality = OpcQuality.COMM_FAILURE; break; // DEVICE_NOT_FOUND
                            default: quality = OpcQuality.BAD; break;
                        }
                        break;
                    }
            }

            // A null value is cached as integer 0, keeping the quality taken from the reply.
            if (val == null)
                val = 0;

            item._LastVal = new OpcValue(val, quality, DateTime.Now);
            // _LastAskedTime advances only when the read returns 1, so after a fatal reply the
            // item is due again on the next pass.
            item._LastAskedTime = DateTime.Now;

            // Clearing the flag lets GetOpcValueByItem serve the cached value again instead of the
            // COMM_FAILURE fallback.
            item._iAttr._IsUnknown = false;
            return 1;
        }

        /// <summary>
        /// Drains the one-shot read queue from its head. An item leaves the queue only after its
        /// read succeeded and its result was reported, so an item whose read failed stays queued
        /// for a later pass.
        /// </summary>
        public int ReadNotSubscribedValues()
        {
            if (_Status != Status.WORK)
                return 1;

            while (_ReadItems.GetCount() > 0)
            {
                // Writes take precedence: the write queue is emptied before each queued read.
                WriteNotSubscribedValues();

                ItemAttributes attr;
                // Only GetAt and Remove are locked; the device read runs outside the lock, so Read
                // is not held up for the length of a device call.
                lock (_ReadItems)
                    attr = _ReadItems.GetAt(0);
                DriverItem item = attr._DriverItem;

                if (ReadItem(item) < 1)
                {
                    _Status = Status.SKIP;
                    return 0;
                }

                // The result is reported before the entry is removed, so a Read of the same item
                // in between finds it still queued and adds no duplicate.
                item.UpdateSimpleRead();
                lock (_ReadItems)
                    _ReadItems.Remove(attr);
            }
            return 1;
        }

        /// <summary>
        /// For each queued write, the device is written and then the item is read back so its
        /// cached value reflects what the device holds. The item leaves the queue after both steps
        /// succeed, or at once when the write fails.
        /// </summary>
        public int WriteNotSubscribedValues()
        {
            if (_Status != Status.WORK)
                return 1;


            // The count is checked again on every turn, so writes queued while this loop runs are
            // served in the same call.
            while (_WriteItems.GetCount() > 0)
            {
                ItemAttributes attr;
                lock (_WriteItems)
                    attr = _WriteItems.GetAt(0);
                DriverItem item = attr._DriverItem;

                // A failed write has been answered with its error, so it leaves the queue.
                if (WriteItem(item) < 1)
                {
                    lock (_WriteItems)
                        _WriteItems.Remove(attr);
                    _Status = Status.SKIP;
                    return 0;
                }
                // A failed read-back returns before the removal, so the item stays queued and its
                // write is sent again on a later pass.
                if (ReadItem(item) < 1)
                {
                    _Status = Status.SKIP;
                    return 0;
                }

                lock (_WriteItems)
                    _WriteItems.Remove(attr);
            }
            return 1;
        }

        /// <summary>
        /// Sends _Val4Write for one item and reports the outcome through UpdateSimpleWrite: 0 on
        /// success and OPC_BAD_RIGHTS for every refusal.
        /// </summary>
        public int WriteItem(DriverItem item)
        {
            // A read-only item is answered with OPC_BAD_RIGHTS yet returns 1, so
            // WriteNotSubscribedValues goes on to read the item back and then drops the entry as
            // done.
            if (item._iAttr._ReadOnly > 0)
            {
                item.UpdateSimpleWrite(OPC_BAD_RIGHTS);
                return 1;
            }

            ushort ItemID = (ushort)item._iAttr._ID;
            // Both codes passed to the helper are zero here.
            ushort toProtoCode = 0, binaryCode = 0;

            int reply = (int)_PyramidHelper.WriteItem(ItemID, toProtoCode, binaryCode, item._Val4Write);


            switch (reply)
            {
                case RET_OK:
                    {
                        item.UpdateSimpleWrite(0);
                        break;
                    }
                // No answer: the item is marked unknown, the device is set to SKIP and its net
                // address is logged. The 0 return makes WriteNotSubscribedValues drop the entry.
                case RET_DEV_NOT_FOUND:
                    {
                        item.UpdateSimpleWrite(OPC_BAD_RIGHTS);
                        item._iAttr._IsUnknown = true;
                        _Status = Status.SKIP;
                        _Services.Logger.AddMessage(String.Format("Устройство №{0} не отвечает!", _commSettings._NetAddress));
                        return 0;
                    }
                // Fatal and unrecognised replies leave the status unchanged here; the caller sets
                // SKIP when it sees 0.
                case RET_FATAL_ERROR:
                default:
                    {
                        item.UpdateSimpleWrite(OPC_BAD_RIGHTS);
                        return 0;
                    }
            }

            return 1;
        }

        /// <summary>
        /// Serves the value cached by ReadItem. For every type, a device that is not in WORK or an
        /// item marked unknown yields a zero of that type with COMM_FAILURE and the current time.
        /// Otherwise the cached value, quality and timestamp are copied.
        /// </summary>
        public override OpcValue GetOpcValueByItem(DriverItem item)
        {
            if (item == null)
                throw new UserException("Недопустимое значение параметра!", _Services);

            ItemAttributes iAttr = item._iAttr;

            // Connection elements report the link itself: 1 with GOOD while in WORK, otherwise 0
            // with COMM_FAILURE.
            if (item._options.Kind == "Connection") //Для иконки состояния устройства
            {
                if (_Status != Status.WORK)
                    return new OpcValue(0, OpcQuality.COMM_FAILURE, DateTime.Now);
                else
                    return new OpcValue(1, OpcQuality.GOOD, DateTime.Now);
            }

            OpcValue val = null;
            // The cases differ only in the type of their zero fallback. T_UNKNOWN and T_S_LONG use
            // a plain int, T_FILE a byte and T_FORMATTED a double.
            switch (iAttr._Type)
            {
                case ItemAttributes.ItemType.T_UNKNOWN:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue(0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_U_CHAR:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((byte)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_S_CHAR:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((sbyte)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_U_INT:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((UInt16)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_S_INT:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((Int16)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_U_LONG:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((UInt32)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_S_LONG:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue(0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_FLOAT:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((float)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_U_8LONG:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((UInt64)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_S_8LONG:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((Int64)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_DOUBLE:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((double)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);

                        break;
                    }
                case ItemAttributes.ItemType.T_STRING:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue("", OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                case ItemAttributes.ItemType.T_FILE:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((byte)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        break;
                    }
                // For list items, ListIndex falls back to a ushort zero and ListValue to a
                // one-element array of its subtype; any other member name throws.
                case ItemAttributes.ItemType.T_LIST:
                    {
                        if (iAttr._ListMember == "ListIndex")
                        {
                            if (_Status != Status.WORK || iAttr._IsUnknown)
                                val = new OpcValue((UInt16)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                            else
                                val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                        }
                        else if (iAttr._ListMember == "ListValue")
                        {
                            // The fallbacks here are one-element arrays holding zero, or an empty
                            // string for T_STRING.
                            switch (iAttr._SubType)
                            {
                                case ItemAttributes.ItemType.T_UNKNOWN:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new int[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_U_CHAR:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new byte[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_S_CHAR:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new sbyte[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_U_INT:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new UInt16[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_S_INT:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new Int16[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_U_LONG:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new UInt32[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_S_LONG:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new int[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_FLOAT:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new float[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_U_8LONG:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new UInt64[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_S_8LONG:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new Int64[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                case ItemAttributes.ItemType.T_DOUBLE:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new double[1], OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);

                                        break;
                                    }
                                case ItemAttributes.ItemType.T_STRING:
                                    {
                                        if (_Status != Status.WORK || iAttr._IsUnknown)
                                            val = new OpcValue(new string[1] { "" }, OpcQuality.COMM_FAILURE, DateTime.Now);
                                        else
                                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);
                                        break;
                                    }
                                // Subtypes without a case, such as T_LIST, T_FILE or T_FORMATTED,
                                // are rejected.
                                default:
                                    {
                                        throw new UserException(String.Format("Недопустимый тип данных для элемента {0}", item._options.Kind), _Services);
                                    }
                            }
                        }
                        else
                            throw new UserException(String.Format("Недопустимый тип данных для элемента {0}", item._options.Kind), _Services);

                        break;
                    }
                case ItemAttributes.ItemType.T_FORMATTED:
                    {
                        if (_Status != Status.WORK || iAttr._IsUnknown)
                            val = new OpcValue((double)0, OpcQuality.COMM_FAILURE, DateTime.Now);
                        else
                            val = new OpcValue(item._LastVal.Value, item._LastVal.Quality, item._LastVal.Time);

                        break;
                    }
                // Any type without a case throws, so val is set by the time the null check below
                // runs.
                default:
                    {
                        throw new UserException(String.Format("Недопустимый тип данных для элемента {0}", item._options.Kind), _Services);
                    }
            }

            // A null cached value is replaced by integer 0, keeping its quality and time.
            if (val.Value == null)
            {
                val = new OpcValue(0, val.Quality, val.Time);
            }

            return val;
        }

        /// <summary>
        /// Any nonzero interval subscribes the item, and subscribing it again keeps a single entry;
        /// a zero interval unsubscribes it. Connection elements are never polled.
        /// </summary>
        public override void ChangeSubscribeInterval(DriverItem item, TimeSpan interval)
        {
            if (item._options.Kind == "Connection")
                return;

            if (interval != TimeSpan.Zero)
            {
                if (_SubscribeItems.Find(item._iAttr) == null)
                    _SubscribeItems.Add(item._iAttr);
            }
            else
                _SubscribeItems.Remove(item._iAttr);
        }

        /// <summary>
        /// Queues a one-shot read. The value arrives later through UpdateSimpleRead when WorkLoop
        /// reaches the entry, so a return of 1 means the read was queued, not that it was done.
        /// </summary>
        public override int Read(DriverItem item)
        {
            if (item._options.Kind == "Connection")
            {
                // Connection elements have no device read; their value comes from
                // GetOpcValueByItem.
                item.UpdateSimpleRead();
                return 1;
            }

            // Blocks until GetConnect has loaded the description, so a Read made before the first
            // connect waits here.
            _deviceConnected.WaitOne();

            // The work loop takes the same lock to read and remove entries.
            lock (_ReadItems)
            {
                if (_ReadItems.Find(item._iAttr) == null)
                    _ReadItems.Add(item._iAttr);
            }

            return 1;
        }

        /// <summary>
        /// Queues a write and returns 1, or returns 0 without queuing for Connection and read-only
        /// items.
        /// </summary>
        public override int Write(DriverItem item, object value)
        {
            if (item._options.Kind == "Connection")
                return 0;

            if (item._iAttr._ReadOnly > 0)
                return 0;

            _deviceConnected.WaitOne();

            // The value is stored on the item, not in the queue, so two writes to one item before
            // it is served leave one entry that sends the later value. Example: Write(5) then
            // Write(7) sends only 7.
            item._Val4Write = value;
            lock (_WriteItems)
            {
                if (_WriteItems.Find(item._iAttr) == null)
                    _WriteItems.Add(item._iAttr);
            }

            return 1;
        }

        /// <summary>
        /// Loads the helper libraries once. Any reply other than RET_OK throws with the helper's
        /// error text and leaves the flag clear, so a later call tries again.
        /// </summary>
        public int InitPyramidHelper()
        {
           

            if (_PyramidHelperInited)
                return 1;

            // Both library paths point at the startup folder.
            string XmlPath = _appPath;
            string LocPath = _appPath;
            int iReply = (int)_PyramidHelper.LoadLibraries(XmlPath, LocPath);
            switch (iReply)
            {
                case RET_OK:
                    {
                        _PyramidHelperInited = true;
                        break;
                    }
                case RET_FATAL_ERROR:
                case RET_DEV_NOT_FOUND:
                default:
                    {
                        throw new UserException((string)_PyramidHelper.GetLastError(), _Services);
                    }
            }
            return 1;
        }

        /// <summary>
        /// Connects in three helper steps that must run in this order: exchange parameters, the
        /// device version query, then loading the description. Only success of the last step sets
        /// WORK and signals _deviceConnected. An unanswered device sets UNKNOWN and returns 0, and
        /// every other failure throws.
        /// </summary>
        public override int GetConnect()
        {
            string sPassword = _Password;
            int ParAddress = _commSettings._NetAddress;
            // The timeout is scaled by 1000 before it reaches the helper; for example, ErrTout 3
            // becomes 3000, while NumOfTry passes unchanged.
            int ParTimeOut = _ErrTout * 1000;
            int ParReTry = _NumOfTry;

            int ret = (int)_PyramidHelper.SetExchangeParams(sPassword, ParAddress, ParTimeOut, ParReTry);
            // Here even the device-not-found reply throws, unlike in the two later steps, where it
            // returns 0.
            switch (ret)
            {
                case RET_OK:
                    break;
                case RET_FATAL_ERROR:
                case RET_DEV_NOT_FOUND:
                default:
                    {
                        throw new UserException((string)_PyramidHelper.GetLastError(), _Services);
                    }
            }

            string strDeviceVersion = "";
            object deviceTypeValue = null, deviceVersionValue = null;
            ret = (int)_PyramidHelper.GetDeviceVersion(out deviceTypeValue, out deviceVersionValue);
            switch (ret)
            {
                case RET_OK:
                    {
                        UInt16 deviceType = (UInt16)deviceTypeValue;
                        strDeviceVersion = (string)deviceVersionValue;
                        break;
                    }
                // No answer to the version query is not thrown: the status becomes UNKNOWN and 0
                // is returned.
                case RET_DEV_NOT_FOUND:
                    {
                        _Services.Logger.AddMessage(String.Format("Устройство №{0} не отвечает!", _commSettings._NetAddress));
                        _Status = Status.UNKNOWN;
                        return 0;
                    }
                case RET_FATAL_ERROR:
                default:
                    {
                        throw new UserException((string)_PyramidHelper.GetLastError(), _Services);
                    }
            }

            // The comparison is exact and case-sensitive; a device of any other version throws
            // before its description is loaded.
            if (strDeviceVersion != _DeviceVersion)
            {
                throw new UserException(String.Format("Описание переменных не соответствует описанию переменных в подключенном устройстве! (сетевой адрес {0})",this._commSettings._NetAddress), _Services);
            }

            string file = _appPath + @"\Data\" + _DeviceVersion + ".p2p";
            ret = (int)_PyramidHelper.LoadBinDescript(file);
            switch (ret)
            {
                case RET_DEV_NOT_FOUND:
                    {
                        _Status = Status.UNKNOWN;
                        return 0;
                    }
                // Setting the event releases every Read and Write waiting on it, and a
                // ManualResetEvent stays set until reset, so later requests pass without waiting.
                case RET_OK:
                    {
                        _Status = Status.WORK;
                        _deviceConnected.Set();
                        return 1;
                    }
                case RET_FATAL_ERROR:
                default:
                    {
                        throw new UserException((string)_PyramidHelper.GetLastError(), _Services);
                    }
            }
        }
        #endregion
    }
}
