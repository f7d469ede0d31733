using System;
using System.Collections;
using System.Reflection;
using InSAT.MasterOpc.Common;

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
    }
}
