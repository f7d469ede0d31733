/*
 * Holds the shared names, class identifiers and program identifiers as public static fields, with
 * later strings built from earlier ones. Static initializers run in declaration order, so
 * DriverSuffix, Server_Name and the ProgIds read the names declared above them; moved above those
 * names, they would concatenate null as empty text.
 */
using System;

namespace MasterOpc
{
    public class ServerIds
    {
        public static string CompanyName = "FentenixLIME";
        public static string ProductName = "MasterOPC";
        public static string DriverName = "DModbusGd";

        /// <summary>
        /// These class identifiers share their leading components and differ only in the final
        /// bytes.
        /// </summary>
        public static Guid Server_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xB7, 0xF9, 0x0F, 0xD5, 0x59, 0x98, 0x74, 0x39);
        public static Guid DaServer_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xb7, 0xf9, 0x0f, 0xd5, 0x59, 0x98, 0x74, 0x40);
        public static Guid HdaServer_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xb7, 0xf9, 0x0f, 0xd5, 0x59, 0x98, 0x74, 0x41);
        public static Guid GuiShower_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xb7, 0xf9, 0x0f, 0xd5, 0x59, 0x98, 0x74, 0x3b);
        public static Guid ServerLocker_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xb7, 0xf9, 0x0f, 0xd5, 0x59, 0x98, 0x74, 0x3d);

        // Progid's and ClassName's...
        public static string ProgidSeparator = ".";
        /// <summary>
        /// For example, a DriverName of "Drv" would give "Drv.".
        /// </summary>
        public static string DriverSuffix = DriverName + ProgidSeparator;

        public static string Server_Name = ProductName;

        /// <summary>
        /// Built from a fixed prefix, the separator and Server_Name, so changing ProductName
        /// changes both ProgIds and both server names.
        /// </summary>
        public static string DaServer_ProgId = "OPC.DA.DSRV_EO" + ProgidSeparator + Server_Name;
        public static string DaServer_Name = Server_Name + ".DA";

        public static string HdaServer_ProgId = "OPC.HDA.DSRV_EO" + ProgidSeparator + Server_Name;
        public static string HdaServer_Name = Server_Name + ".HDA";

        public static Guid InternalDaServer_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xb7, 0xf9, 0x0f, 0xd5, 0x59, 0x8a, 0x74, 0x50);
        public static Guid InternalHdaServer_Clsid = new Guid(0xB9303FE1, 0x4881, 0x78ac, 0xb7, 0xf9, 0x0f, 0xd5, 0x59, 0x8a, 0x74, 0x51);
    }
}
