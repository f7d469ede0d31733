/*
 * Type converter that renders any non-null value as its ToString() text when a string is
 * requested; every other destination type, and a null value, falls through to the base
 * TypeConverter behavior.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace JalveVex.Windows.Actions.Internals
{
	public class ActionConverter : TypeConverter
	{
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType==typeof(string)) ? true : base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null)
            {
                return value.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
	}
}
