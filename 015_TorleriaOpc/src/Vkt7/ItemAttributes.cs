using System;

namespace Torleria.Opc.Vkt7
{
    /// <summary>
    /// What one item reads, told by its kind: the group (Current, an archive, Common), the channel
    /// (Wi1, Wi2), the entry of the 53 in a record (TArchRecord), which of the entry's five values,
    /// and the leaf (Name, UnitType, Value, Ns, ValueStr). Kinds outside AllVariables (the
    /// link-status items) keep no entry.
    /// </summary>
    class ItemAttributes
    {
        public enum BIG_SOURCE_NAME
        {
            UNKNOWN = 0,
            NAME,
            UNIT_TYPE,
            VALUE,
            NS,
            VALUE_STR
        }

        /// <summary>
        /// Entries of one channel in record order; the second channel's follow at +22. The flag NS,
        /// the five time counters, P3 (first channel only) and DI follow the two channels.
        /// </summary>
        public static readonly string[] EntryNames = { "t1", "t2", "t3", "V1", "V2", "V3", "M1", "M2", "M3", "P1", "P2",
            "Mg", "Qo", "Qg", "dt", "tx", "ta", "BHP", "BOC", "G1", "G2", "G3" };
        public static readonly string[] SlotNames = { "Tnopwr", "Gmin", "Gmax", "Tavar", "2grad" };
        public const int EntryNS = 44, EntryTimes = 46, EntryP3 = 48, EntryDI = 49;

        public DriverItem DriverItem = null;
        public BIG_SOURCE_NAME BigSourceName = BIG_SOURCE_NAME.UNKNOWN;
        /// <summary>KindGroups' group of the kind, e.g. AllVariables.Current; "" for link-status items.</summary>
        public string _Group = "";
        /// <summary>1 or 2; 0 for Common and link-status items.</summary>
        public int _Channel = 0;
        /// <summary>The parameter's name (t1, Tnopwr, ...) or the Common item's (DevModel, ...).</summary>
        public string _Param = "";
        /// <summary>Index into the record's entries; -1 for Common and link-status items.</summary>
        public int _Entry = -1;
        /// <summary>Which of the entry's five values (the time counters' order), 0 otherwise.</summary>
        public int _Slot = 0;
        public bool _IsUnknown = true;

        public ItemAttributes(DriverItem item)
        {
            DriverItem = item;
        }

        /// <summary>
        /// Splits a kind such as AllVariables.Current.Wi1.t1.Value into group, channel, entry and leaf.
        /// </summary>
        public void SetByKind(string kind)
        {
            string[] parts = kind.Split('.');
            _IsUnknown = false;
            if (parts.Length < 3 || parts[0] != KindGroups.KindAllVariables)
                return;

            _Group = parts[0] + "." + parts[1];
            if (_Group == KindGroups.KindAllVariables_Common)
            {
                _Param = parts[2];
                return;
            }
            _Channel = parts[2] == "Wi2" ? 2 : 1;
            _Param = parts[3];
            if (parts.Length > 4)
                BigSourceName = (BIG_SOURCE_NAME)Array.IndexOf(new string[] { "", "Name", "UnitType", "Value", "Ns", "ValueStr" }, parts[4]);

            int entry = Array.IndexOf(EntryNames, _Param);
            if (entry >= 0)
                _Entry = entry + (_Channel - 1) * EntryNames.Length;
            else if (_Param == "NS")
                _Entry = EntryNS + _Channel - 1;
            else if (_Param == "P3")
                _Entry = EntryP3;
            else if (_Param == "DI")
                _Entry = EntryDI + _Channel - 1;
            else
            {
                _Entry = EntryTimes + _Channel - 1;
                _Slot = Array.IndexOf(SlotNames, _Param);
            }
        }

        public void CopyTo(ItemAttributes dest)
        {
            dest.DriverItem = DriverItem;
            dest.BigSourceName = BigSourceName;
            dest._Group = _Group;
            dest._Channel = _Channel;
            dest._Param = _Param;
            dest._Entry = _Entry;
            dest._Slot = _Slot;
            dest._IsUnknown = _IsUnknown;
        }
    }
}
