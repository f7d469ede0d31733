/*
 * String constants for element kinds, a path separator and list-membership modes; DriverItem
 * compares options.Kind against KindConnection.
 */
using System.Windows.Forms;

using InSAT.OPC;

namespace Torleria.Opc.Pyramid
{
	internal class KindItems
	{
		public const string KindConnection = "Connection"; 
		public const string KindSeparator  = "/./"; 
		public const string KindDevice     = "Device";
		public const string KindGroup      = "Group";
        public const string KindDriverItem = "DriverItem";

		public KindItems()
		{
		}
	}

    internal class ListMember
    {
        public const string NotList     = "NotList";
        public const string ListValue   = "ListValue";
        public const string ListIndex   = "ListIndex";
    }
}
