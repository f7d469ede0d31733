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
        /// The groups at the module's value type of their index: the archives (0 hourly, 1 daily,
        /// 2 monthly, 3 totals) and the records read by GetCurrent (4 current values, 5 current
        /// totals); per group the entries in the meter's scheme, the last record and when it was read.
        /// </summary>
        private static readonly string[] _Groups = { KindGroups.KindAllVariables_ArchiveHour, KindGroups.KindAllVariables_ArchiveDaily,
            KindGroups.KindAllVariables_ArchiveMonth, KindGroups.KindAllVariables_Itogi, KindGroups.KindAllVariables_Current, KindGroups.KindAllVariables_CurrentItogi };
        private const int ItogiValueType = 3, CurrentValueType = 4;
        /// <summary>How often the archive ranges are read again while an archive is advised.</summary>
        private static readonly TimeSpan ArchRangePeriod = TimeSpan.FromSeconds(2);
        /// <summary>Held while advised items are added, read or removed, so a cancelled advise gets nothing more.</summary>
        private readonly object _archLock = new object();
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
        public override ItemAttributes SetItemAttributes(DriverItem item)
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

            for (int i = 0; i < _Groups.Length; i++)
            {
                object scheme = null;
                if ((int)_vkt7Helper.GetActiveElements(ref scheme, i, timeout) < 1)
                    return Skip();
                _schemes[_Groups[i]] = scheme;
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
            _archRange.LastAskedTime = DateTime.Now;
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
            int i = Array.IndexOf(_Groups, group);
            if (i < CurrentValueType)
                return 1;
            int timeout = ((DeviceCommSettings)_DevCommSettings[0])._HardwareTout;
            object data = null;
            if ((int)_vkt7Helper.SetActiveElements(_schemes[group], i, timeout) < 1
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
        /// reads (answered by UpdateSimpleRead), writes (refused: the meter's values are read
        /// only), history reads and advises (answered from the archive), then the new records of
        /// the advised archives. A meter that stops answering goes SKIP; a history read or advise
        /// it left unanswered waits in the queue for the next connect.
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
                lock (item._clientCmd)
                    for (int k = 0; k < item._clientCmd.GetCount(); k++)
                        commands.Add(item._clientCmd.GetAt(k));
                foreach (ClientCommand cmd in commands)
                {
                    lock (item._clientCmd)
                        item._clientCmd.Remove(cmd);
                    if (cmd._type == ClientCommand.TType.DirectWrite)
                    {
                        cmd._writing_answer.OnWrite(OPC_BAD_RIGHTS);
                        continue;
                    }
                    if (cmd._type != ClientCommand.TType.DirectRead)
                    {
                        if (ReadHistory(item, cmd) >= 1)
                            continue;
                        lock (item._clientCmd)
                            item._clientCmd.Add(cmd);
                        return 0;
                    }
                    int read = ReadRecord(item._iAttr._Group);
                    item.UpdateSimpleRead(null);
                    if (read < 1)
                        return 0;
                }
            }
            return ReadAdvisedArchives();
        }

        /// <summary>The items advised per archive, by the archive's value type.</summary>
        private ItemAttributesArray[] ArchArrays
        {
            get { return new ItemAttributesArray[] { _attributesArrayArchHour, _attributesArrayArchDaily, _attributesArrayArchMonth, _attributesArrayArchItogi }; }
        }

        private static DateTime Local(DateTime time)
        {
            return time.Kind == DateTimeKind.Utc ? time.ToLocalTime() : time;
        }

        /// <summary>
        /// A history read is answered once; an advise of an archive item is answered from its
        /// start to now and the item joins its archive's advised items, which get each new record.
        /// </summary>
        private int ReadHistory(DriverItem item, ClientCommand cmd)
        {
            if (cmd._type == ClientCommand.TType.HistoryRead)
                return Read(item, cmd._startTime, cmd._endTime, cmd._history_read_answer, null);
            int type = Array.IndexOf(_Groups, item._iAttr._Group);
            lock (_archLock)
            {
                if (type >= 0 && type < CurrentValueType && !item._IsAdvised)
                {
                    ArchArrays[type].Add(item._iAttr);
                    item._IsAdvised = true;
                }
                item._lastAdvisedTime = Local(cmd._startTime).AddTicks(-1).ToUniversalTime();
                return Read(item, cmd._startTime, cmd._endTime, null, cmd._advise_answer);
            }
        }

        /// <summary>
        /// While archives are advised: their ranges read again each ArchRangePeriod, and each
        /// advised item sent the records after the last one it got.
        /// </summary>
        private int ReadAdvisedArchives()
        {
            lock (_archLock)
            {
                ArrayList advised = new ArrayList();
                foreach (ItemAttributesArray array in ArchArrays)
                    for (int i = 0; i < array.GetCount(); i++)
                        advised.Add(array.GetAt(i).DriverItem);
                if (advised.Count == 0 || DateTime.Now - _archRange.LastAskedTime < ArchRangePeriod)
                    return 1;
                object dates = null;
                if ((int)_vkt7Helper.GetDateInterval(ref dates, ((DeviceCommSettings)_DevCommSettings[0])._HardwareTout) < 1)
                    return Skip();
                FillArchRange((sbyte[])dates);
                foreach (DriverItem item in advised)
                    if (Read(item, item._lastAdvisedTime.AddTicks(1), DateTime.MaxValue, null, null) < 1)
                        return 0;
            }
            return 1;
        }

        /// <summary>
        /// Reads the item's archive records dated from startTime to endTime, as far as the meter's
        /// archive range holds them, and answers their values at the records' times through
        /// UpdateHistoryRead: to reading, to advise_answer, or with neither to the item's advise
        /// when there are new ones. Items of no archive answer no values.
        /// </summary>
        public override int Read(DriverItem item, DateTime startTime, DateTime endTime, IHistorianReadAnswer reading, IHistoricAdviseAnswer advise_answer)
        {
            int type = Array.IndexOf(_Groups, item._iAttr._Group);
            DateTimeArray dates = type < 0 || type >= CurrentValueType ? new DateTimeArray() : GetArchiveDates(type, Local(startTime), Local(endTime));
            dates._HistorianReading = reading;
            dates._AdviseReading = advise_answer;
            DataRecordArray records = new DataRecordArray();
            if (dates.GetCount() > 0 && ReadArchive(type, dates, records) < 1)
                return 0;
            if (dates.GetCount() > 0 && reading == null)
                item._lastAdvisedTime = dates.GetAt(dates.GetCount() - 1)._date.ToUniversalTime();

            OpcValue[] values = new OpcValue[records.GetCount()];
            for (int i = 0; i < values.Length; i++)
                values[i] = GetOpcValueByRecord(records.GetAt(i), item._iAttr);
            if (values.Length > 0 || reading != null || advise_answer != null)
                item.UpdateHistoryRead(values, dates._HistorianReading, dates._AdviseReading);
            return 1;
        }

        /// <summary>
        /// The dates of an archive's records, from the start of its range to its end, that lie
        /// between start and end: each hour, each day, or each report day for the monthly and
        /// totals archives. None when the meter holds no such archive.
        /// </summary>
        private DateTimeArray GetArchiveDates(int type, DateTime start, DateTime end)
        {
            DateTime[] range = { _archRange.StartHourArchive, _archRange.EndHourArchive, _archRange.StartDailyArchive, _archRange.EndDailyArchive,
                _archRange.StartMonthArchive, _archRange.EndMonthArchive, _archRange.StartItogoArchive, _archRange.EndItogoArchive };
            DateTimeArray dates = new DateTimeArray();
            if (range[type * 2] == DateTime.MinValue)
                return dates;
            for (DateTime date = range[type * 2]; date <= range[type * 2 + 1]; date = NextArchiveDate(type, date))
                if (date >= start && date <= end)
                {
                    MarkedDateTime marked = new MarkedDateTime();
                    marked._date = date;
                    marked._IsUnknown = true;
                    dates.Add(marked);
                }
            return dates;
        }

        private DateTime NextArchiveDate(int type, DateTime date)
        {
            if (type == 0)
                return date.AddHours(1);
            if (type == 1)
                return date.AddDays(1);
            DateTime next = date.AddMonths(1);
            return ArchRange.GetReportDayOfMonth(next.Year, next.Month, _serviceInfo.DateEndmon);
        }

        /// <summary>
        /// Reads the records of the dates not read yet through the module, the archive's scheme
        /// made active first: hourly, daily and monthly by date, totals by their number in the
        /// meter's flash (the report months since the totals archive's start). Records the meter
        /// holds no data for are left out.
        /// </summary>
        private int ReadArchive(int type, DateTimeArray dates, DataRecordArray records)
        {
            int timeout = ((DeviceCommSettings)_DevCommSettings[0])._HardwareTout;
            if ((int)_vkt7Helper.SetActiveElements(_schemes[_Groups[type]], type, timeout) < 1)
                return Skip();
            DateTime itogiStart = _archRange.StartItogoArchive;
            for (int i = 0; i < dates.GetCount(); i++)
            {
                MarkedDateTime date = dates.GetAt(i);
                if (!date._IsUnknown)
                    continue;
                object data = null;
                int done = type == ItogiValueType
                    ? (int)_vkt7Helper.GetItogiFlashRecord((date._date.Year - itogiStart.Year) * 12 + date._date.Month - itogiStart.Month, ref data, timeout)
                    : (int)_vkt7Helper.GetArchive(type, date._date, ref data, timeout);
                if (done < 1)
                    return Skip();
                TDataRecord record = new TDataRecord();
                record.FillByArray((sbyte[])data, 0);
                date._IsUnknown = false;
                if (record.m_NoData == 0)
                    records.Add(record);
            }
            return 1;
        }

        /// <summary>
        /// Ends the item's advise: it leaves its archive's advised items, and an advise still
        /// queued for it is dropped.
        /// </summary>
        public override int RemoveItemFromArchRead(DriverItem item)
        {
            lock (_archLock)
            {
                item._IsAdvised = false;
                foreach (ItemAttributesArray array in ArchArrays)
                    array.Remove(item._iAttr);
            }
            lock (item._clientCmd)
                for (int k = item._clientCmd.GetCount() - 1; k >= 0; k--)
                    if (item._clientCmd.GetAt(k)._type == ClientCommand.TType.Advise)
                        item._clientCmd.Remove(item._clientCmd.GetAt(k));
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
            return GetOpcValueByRecord(record, iAttr);
        }

        /// <summary>The item's entry in a record, with the entry's quality and the record's time.</summary>
        private static OpcValue GetOpcValueByRecord(TDataRecord record, ItemAttributes iAttr)
        {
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
