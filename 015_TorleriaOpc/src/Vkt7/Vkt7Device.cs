using System;
using System.Collections;
using System.Reflection;
using System.Text;
using InSAT.MasterOpc.Common;
using InSAT.OPC;

namespace Torleria.Opc.Vkt7
{
    /// <summary>
    /// One VKT-7 heat meter: its connection settings and dial schedule (from its "Connection"
    /// child), the groups and items below it, and the meter module its reader thread talks through
    /// (the helper control of its Vkt7Dlg).
    /// </summary>
    internal class Vkt7Device : BasicDevice
    {
        public Vkt7Dlg _vkt7Dlg;
        public AxVKT7MODULELib.AxVkt7Helper _vkt7Helper;

        /// <summary>
        /// Every item of the device (the demo limit sums it), and per archive the items whose
        /// archive is being read.
        /// </summary>
        public ItemAttributesArray _attributesArrayAll = new ItemAttributesArray();
        public ItemAttributesArray _attributesArrayArchHour = new ItemAttributesArray();
        public ItemAttributesArray _attributesArrayArchDaily = new ItemAttributesArray();
        public ItemAttributesArray _attributesArrayArchMonth = new ItemAttributesArray();
        public ItemAttributesArray _attributesArrayArchItogi = new ItemAttributesArray();

        /// <summary>The subscribed items: their group's record is read again when their period is due.</summary>
        public ItemAttributesArray _attributesArraySubscribed = new ItemAttributesArray();

        /// <summary>Service info, tunes and archive ranges, read by GetConnect.</summary>
        public KT_NASTR _serviceInfo = new KT_NASTR();
        public TInfo2 _tunes = new TInfo2();
        public ArchRange _archRange = new ArchRange();

        /// <summary>
        /// The groups read by GetCurrent, at the module's value type of their index (4 current
        /// values, 5 current totals); per group the entries in the meter's scheme, the last record
        /// and when it was read.
        /// </summary>
        private static readonly string[] _CurrentGroups = { KindGroups.KindAllVariables_Current, KindGroups.KindAllVariables_CurrentItogi };
        private const int CurrentValueType = 4;
        private Hashtable _schemes = new Hashtable();
        private Hashtable _records = new Hashtable();
        private Hashtable _recordTimes = new Hashtable();

        private const int OPC_BAD_RIGHTS = unchecked((int)0xC0040006);

        /// <summary>Every kind of KindGroups and KindItems, with what it becomes.</summary>
        private static readonly Hashtable _KindsOfItems = CreateKindsOfItems();

        public Vkt7Device(IElementOptions options, MainDriver driver, IItemCallback callback, IServices Services)
            : base(options, driver, callback, Services)
        {
            _vkt7Dlg = new Vkt7Dlg(Services);
            _vkt7Helper = _vkt7Dlg._vkt7Helper;
        }

        private static Hashtable CreateKindsOfItems()
        {
            Hashtable kinds = new Hashtable();
            foreach (FieldInfo field in typeof(KindGroups).GetFields(BindingFlags.Public | BindingFlags.Static))
                kinds[field.GetRawConstantValue()] = KindOfItem.GROUP;
            foreach (FieldInfo field in typeof(KindItems).GetFields(BindingFlags.Public | BindingFlags.Static))
                kinds[field.GetRawConstantValue()] = KindOfItem.ITEM;
            return kinds;
        }

        public static KindOfItem GetKindOfItem(string kind)
        {
            object kindOf = _KindsOfItems[kind];
            return kindOf == null ? KindOfItem.UNKNOWN : (KindOfItem)kindOf;
        }

        /// <summary>
        /// Groups of KindGroups become Group, kinds of KindItems become DriverItem; a Device and
        /// any other kind are refused.
        /// </summary>
        public override IDriverElement CreateVariableItem(IElementOptions options, IItemCallback callback)
        {
            if (options.Kind == KindDevices.KindDevice)
                throw new UserException("Недопустимо создание переменной 'Устройство' не на верхнем уровне!", _Services);

            switch (GetKindOfItem(options.Kind))
            {
                case KindOfItem.GROUP:
                    return new Group(options, _driver, callback, _device, _Services);
                case KindOfItem.ITEM:
                    return new DriverItem(options, _driver, callback, _device, _Services);
            }
            throw new UserException(string.Format("Неизвестный тип переменной kind=={0}!", options.Kind), _Services);
        }

        private object GetProperty(IElementOptions options, string name, string caption)
        {
            IProperty prop = options.Properties.Find(name);
            if (prop == null)
                throw new UserException(string.Format("Некорректное значение свойства '{0}' переменной 'Канал связи'!", caption), _Services);
            return prop.Value;
        }

        /// <summary>
        /// A "Connection" child gives the device its channel settings and its dial schedule.
        /// </summary>
        public override void ValidateDevCommSettings(IElementOptions options)
        {
            if (options.Kind != KindItems.KindConnection)
                return;

            DeviceCommSettings settings = new DeviceCommSettings(
                (string)GetProperty(options, "ConnectType", "Тип соединения"),
                (string)GetProperty(options, "CommPort", "COM-порт"),
                (int)GetProperty(options, "BaudRate", "Скорость обмена"),
                (string)GetProperty(options, "ModemInitStr", "Строка инициализации модема"),
                (string)GetProperty(options, "DialMode", "Режим набора номера"),
                (string)GetProperty(options, "PhoneNumber", "Номер телефона"),
                (string)GetProperty(options, "InterfaceType", "Тип интерфейса"),
                (int)GetProperty(options, "NetAddress", "Сетевой номер"),
                (int)GetProperty(options, "AdapterAddress", "Адрес адаптера"),
                (int)GetProperty(options, "ConnectTimeout", "Тайм-аут на повторное соединение"),
                (int)GetProperty(options, "HardwareTimeout", "Тайм-аут ответа прибора, мс"),
                (string)GetProperty(options, "IPAddress", "IP адрес"),
                (int)GetProperty(options, "IPPort", "IP порт"));

            _call_time = (TimeSpan)GetProperty(options, "CallTime", "Время дозвона");
            _call_enable_interval = (TimeSpan)GetProperty(options, "CallEnableInterval", "Разрешенный интервал дозвона");
            _call_period = (TimeSpan)GetProperty(options, "CallPeriod", "Период дозвона");
            _call_try_cnt = (int)GetProperty(options, "CallTryCount", "Число попыток дозвона");
            _DevCommSettings.Add(settings);
        }

        /// <summary>
        /// Tells from the item's kind what it reads, and counts it among the device's items.
        /// </summary>
        public override ItemAttributes SetItemAttributese(DriverItem item)
        {
            ItemAttributes iAttr = new ItemAttributes(item);
            iAttr.SetByKind(item._options.Kind);
            _attributesArrayAll.Add(iAttr);
            return iAttr;
        }

        /// <summary>
        /// A MeasuringUnit or Description property reads the unit or the name of its item's entry.
        /// </summary>
        public override void AddAttributesForUnitTypeOrName(ItemAttributes iAttr, bool IsUnitType)
        {
            iAttr.BigSourceName = IsUnitType ? ItemAttributes.BIG_SOURCE_NAME.UNIT_TYPE : ItemAttributes.BIG_SOURCE_NAME.NAME;
        }
    
        /// <summary>
        /// Opens the session with the meter at its net and adapter address and reads its service
        /// info, tunes, archive ranges and which entries its scheme holds: status WORK, or SKIP
        /// when the meter does not answer.
        /// </summary>
        public override int GetConnect()
        {
            DeviceCommSettings settings = (DeviceCommSettings)_DevCommSettings[0];
            _NetAddress = settings._NetAddress;
            int timeout = settings._HardwareTout;
            int addressing = Array.IndexOf(new string[] { DeviceCommSettings.TInterfaceType.Rs232,
                DeviceCommSettings.TInterfaceType.Rs485_1, DeviceCommSettings.TInterfaceType.Rs485_2 }, settings._InterfaceType);

            object info = null, tunes = null, dates = null;
            if ((int)_vkt7Helper.GetVkt7Connect(_NetAddress, settings._AdapterAddress, addressing, timeout) < 1
                || (int)_vkt7Helper.GetServiceInfo(ref info, timeout) < 1
                || (int)_vkt7Helper.GetTunes(ref tunes, timeout) < 1
                || (int)_vkt7Helper.GetDateInterval(ref dates, timeout) < 1)
                return Skip();
            _serviceInfo.FillByArray((sbyte[])info, 0);
            _tunes.FillByArray((sbyte[])tunes, 0);
            FillArchRange((sbyte[])dates);

            for (int i = 0; i < _CurrentGroups.Length; i++)
            {
                object scheme = null;
                if ((int)_vkt7Helper.GetActiveElements(ref scheme, CurrentValueType + i, timeout) < 1)
                    return Skip();
                _schemes[_CurrentGroups[i]] = scheme;
            }
            _Status = Status.WORK;
            return 1;
        }

        private int Skip()
        {
            _Services.Logger.AddMessage(String.Format("Устройство №{0} не отвечает! {1}", _NetAddress, _vkt7Helper.GetLastError()));
            _Status = Status.SKIP;
            return 0;
        }

        /// <summary>
        /// The hourly and daily ranges and the meter's date as the module gives them; the monthly
        /// and totals ranges from the daily one and the report day.
        /// </summary>
        private void FillArchRange(sbyte[] dates)
        {
            int at = 0;
            _archRange.StartHourArchive = ReadDate(dates, ref at);
            _archRange.EndHourArchive = ReadDate(dates, ref at);
            _archRange.StartDailyArchive = ReadDate(dates, ref at);
            _archRange.EndDailyArchive = ReadDate(dates, ref at);
            _archRange.CurrentDate = ReadDate(dates, ref at);
            int reportDay = _serviceInfo.DateEndmon;
            _archRange.StartMonthArchive = _archRange.GetStartOfMonthArch(reportDay);
            _archRange.StartItogoArchive = _archRange.GetStartOfItogoArch(reportDay);
            if (_archRange.StartMonthArchive != DateTime.MinValue)
                _archRange.EndMonthArchive = _archRange.GetEndOfMonthArch(_archRange.StartMonthArchive, reportDay);
            if (_archRange.StartItogoArchive != DateTime.MinValue)
                _archRange.EndItogoArchive = _archRange.GetEndOfMonthArch(_archRange.StartItogoArchive, reportDay);
            _archRange._IsUnknown = false;
        }

        private static DateTime ReadDate(sbyte[] dates, ref int at)
        {
            TFullDate date = new TFullDate();
            date.FillByArray(dates, ref at);
            return new DateTime(date.m_Year, date.m_Month, date.m_Day, date.m_Hour, date.m_Minute, date.m_Second, date.m_MillSec);
        }

        /// <summary>
        /// Reads the current record of a group (Current or CurrentItogi) through the module: the
        /// scheme's entries made active, then the record. Other groups read nothing here.
        /// </summary>
        private int ReadRecord(string group)
        {
            int i = Array.IndexOf(_CurrentGroups, group);
            if (i < 0)
                return 1;
            int timeout = ((DeviceCommSettings)_DevCommSettings[0])._HardwareTout;
            object data = null;
            if ((int)_vkt7Helper.SetActiveElements(_schemes[group], CurrentValueType + i, timeout) < 1
                || (int)_vkt7Helper.GetCurrent(ref data, timeout) < 1)
                return Skip();
            TDataRecord record = new TDataRecord();
            record.FillByArray((sbyte[])data, 0);
            lock (_records)
            {
                _records[group] = record;
                _recordTimes[group] = DateTime.Now;
            }
            return 1;
        }

        /// <summary>
        /// One pass: the subscribed items' records whose period is due, then each item's queued
        /// reads (answered by UpdateSimpleRead) and writes (refused: the meter's values are read
        /// only). A meter that stops answering goes SKIP.
        /// </summary>
        public override int WorkLoop()
        {
            if (_Status != Status.WORK)
                return 1;

            ArrayList due = new ArrayList();
            lock (_attributesArraySubscribed)
                for (int i = 0; i < _attributesArraySubscribed.GetCount(); i++)
                {
                    ItemAttributes attr = _attributesArraySubscribed.GetAt(i);
                    object read = _recordTimes[attr._Group];
                    if ((read == null || DateTime.Now - (DateTime)read >= attr.DriverItem._ParentSubscribePeriod) && !due.Contains(attr._Group))
                        due.Add(attr._Group);
                }
            foreach (string group in due)
                if (ReadRecord(group) < 1)
                    return 0;

            for (int i = 0; i < _attributesArrayAll.GetCount(); i++)
            {
                DriverItem item = _attributesArrayAll.GetAt(i).DriverItem;
                ArrayList commands = new ArrayList();
                lock (item._clienCmd)
                    for (int k = 0; k < item._clienCmd.GetCount(); k++)
                        if (item._clienCmd.GetAt(k)._type == ClientCommand.TType.DirectRead || item._clienCmd.GetAt(k)._type == ClientCommand.TType.DirectWrite)
                            commands.Add(item._clienCmd.GetAt(k));
                foreach (ClientCommand cmd in commands)
                {
                    lock (item._clienCmd)
                        item._clienCmd.Remove(cmd);
                    if (cmd._type == ClientCommand.TType.DirectWrite)
                    {
                        cmd._writing_answer.OnWrite(OPC_BAD_RIGHTS);
                        continue;
                    }
                    int read = ReadRecord(item._iAttr._Group);
                    item.UpdateSimpleRead(null);
                    if (read < 1)
                        return 0;
                }
            }
            return 1;
        }

        public override void ChangeSubscribeInterval(DriverItem item, TimeSpan interval)
        {
            lock (_attributesArraySubscribed)
            {
                _attributesArraySubscribed.Remove(item._iAttr);
                if (interval != TimeSpan.Zero)
                    _attributesArraySubscribed.Add(item._iAttr);
            }
        }

        /// <summary>
        /// The link-status items from the device's state, every other item from its attributes.
        /// </summary>
        public override OpcValue GetOpcValueByItem(DriverItem item)
        {
            switch (item._options.Kind)
            {
                case KindItems.KindConnection:
                    return _Status == Status.WORK ? new OpcValue(1, OpcQuality.GOOD, DateTime.Now) : new OpcValue(0, OpcQuality.COMM_FAILURE, DateTime.Now);
                case KindItems.KindModemConnected:
                    return new OpcValue(_object_connected, OpcQuality.GOOD, DateTime.Now);
                case KindItems.KindReady4Disconnect:
                    return new OpcValue(_ready_for_disconnect, OpcQuality.GOOD, DateTime.Now);
                case KindItems.KindCanDisconnect:
                    return new OpcValue(_can_disconnect, OpcQuality.GOOD, DateTime.Now);
            }
            return GetOpcValueByItemAttributes(item._iAttr, item._options.Kind);
        }

        /// <summary>
        /// A Common item from service info and archive ranges; an entry's Name, UnitType, Value,
        /// Ns or ValueStr from its group's last record, with the entry's quality and the record's
        /// time. COMM_FAILURE while the device is not working or its group has no record yet.
        /// </summary>
        public override OpcValue GetOpcValueByItemAttributes(ItemAttributes iAttr, string Kind)
        {
            TDataRecord record = (TDataRecord)_records[iAttr._Group];
            if (_Status != Status.WORK || (record == null && iAttr._Group != KindGroups.KindAllVariables_Common))
                return new OpcValue(0, OpcQuality.COMM_FAILURE, DateTime.Now);

            if (record == null)
                return new OpcValue(GetCommonValue(iAttr._Param), OpcQuality.GOOD, DateTime.Now);

            TStrArchValue value = record.m_Record.m_strValue[iAttr._Entry];
            object result;
            switch (iAttr.BigSourceName)
            {
                case ItemAttributes.BIG_SOURCE_NAME.NAME:
                    result = value._strName[iAttr._Slot];
                    break;
                case ItemAttributes.BIG_SOURCE_NAME.UNIT_TYPE:
                    result = value._strMeasureUnit;
                    break;
                case ItemAttributes.BIG_SOURCE_NAME.NS:
                    result = value._ns;
                    break;
                case ItemAttributes.BIG_SOURCE_NAME.VALUE_STR:
                    result = value._strValue[iAttr._Slot];
                    break;
                default:
                    result = value._objValue[iAttr._Slot];
                    break;
            }
            return new OpcValue(result, value._quality, record._Chrono);
        }

        private object GetCommonValue(string param)
        {
            switch (param)
            {
                case "ArchHourStart": return _archRange.StartHourArchive;
                case "ArchHourEnd": return _archRange.EndHourArchive;
                case "ArchDailyStart": return _archRange.StartDailyArchive;
                case "ArchDailyEnd": return _archRange.EndDailyArchive;
                case "ArchMonthStart": return _archRange.StartMonthArchive;
                case "ArchMonthEnd": return _archRange.EndMonthArchive;
                case "ArchItogiStart": return _archRange.StartItogoArchive;
                case "ArchItogiEnd": return _archRange.EndItogoArchive;
                case "DevModel": return _serviceInfo.VersDev;
                case "SchemeWi1": return _serviceInfo.MeasuredCircuit[0];
                case "SchemeWi2": return _serviceInfo.MeasuredCircuit[1];
                case "OrganCode": return Encoding.GetEncoding(1251).GetString(_serviceInfo.OrganCode).Split('\0')[0];
                case "NetNum": return _serviceInfo.DeviceNumNet;
                case "ReportDate": return _serviceInfo.DateEndmon;
                default: return _serviceInfo.Vers; // VersPo
            }
        }
    }
}
