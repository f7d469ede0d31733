/*
 * Plain data record for one driver item: its ID, value type and subtype from ItemType, integer
 * flags, a list member name and an array size. The constructor only links the record to its
 * DriverItem, and every other field keeps its default.
 */
namespace Torleria.Opc.Pyramid
{
    class ItemAttributes
    {
        public enum ItemType
        {
            T_UNKNOWN = 0,
            T_U_CHAR = 1,
            T_S_CHAR = 2,
            T_U_INT = 3,
            T_S_INT = 4,
            T_U_LONG = 5,
            T_S_LONG = 6,
            T_FLOAT = 7,
            T_U_8LONG = 8,
            T_S_8LONG = 9,
            T_DOUBLE = 10,
            T_STRING = 11,
            T_FILE = 12,
            T_LIST = 13,
            T_FORMATTED = 14
        }

        public DriverItem _DriverItem = null;
        public int _ID = 0;
        public ItemType _Type = ItemType.T_UNKNOWN;
        public ItemType _SubType = ItemType.T_UNKNOWN;
        public int _ReadOnly = 0;
        public int _NonStatic = 0;
        public int _IsPar = 0;
        public string _ListMember = "";
        public int _ArraySize = 0;
        /// <summary>
        /// Starts true, matching _Type starting at T_UNKNOWN; nothing in this class changes either,
        /// so whoever fills the record must keep them in step.
        /// </summary>
        public bool _IsUnknown = true;

        public ItemAttributes(DriverItem item)
        {
            _DriverItem = item;
        }
    }
}
