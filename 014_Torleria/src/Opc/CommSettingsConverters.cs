/*
 * Three converters give drop-down lists of standard values for the connection settings, as
 * PropertyGrid shows them: connection types, port names and line speeds.
 */
using System.ComponentModel;

namespace Torleria.Opc
{
    /// <summary>
    /// The connection types MultyDevicesReader.GetHardwareConnect accepts.
    /// </summary>
    class TConnectType : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        /// <summary>
        /// Exclusive limits the value to the three listed types; the other two converters keep the
        /// default, so values off their lists can still be typed.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { DeviceCommSettings.TConnectTypes.Direct,
                DeviceCommSettings.TConnectTypes.Modem, DeviceCommSettings.TConnectTypes.IPNetwork });
        }
    }

    /// <summary>
    /// Port names of the form "COM" + number, the form GetHardwareConnect parses.
    /// </summary>
    class TCommName : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Sixteen names: i = 0 gives COM1 and i = 15 gives COM16.
            string[] names = new string[16];
            for (int i = 0; i < names.Length; i++)
                names[i] = "COM" + (i + 1);
            return new StandardValuesCollection(names);
        }
    }

    /// <summary>
    /// The usual serial line speeds.
    /// </summary>
    class TSpeedType : Int32Converter
    {
        /// <summary>
        /// As an Int32Converter it keeps the chosen speed an int, the type ValidateDevCommSettings
        /// casts BaudRate to.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new int[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
        }
    }
}
