/*
 * Converts enum values to and from text for designer property editing, matching on each enum
 * field's DisplayNameAttribute string. ConvertTo goes through GetDisplayValue, and ConvertFrom
 * goes through GetValueByDisplayValue before falling back to Enum.Parse on the member name. The
 * standard values come from the context's property type and are marked exclusive, so only listed
 * values can be picked.
 */
using System;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace FenlaVio.Library {
    public class LocalizedEnumConverter : TypeConverter {
       /// <summary>
       /// Filled on the first GetStandardValues call and reused for every later call on this
       /// converter instance.
       /// </summary>
       private StandardValuesCollection _values;

       public override StandardValuesCollection
           GetStandardValues(ITypeDescriptorContext context) {
           if (_values == null) {
               // Needs a context with a PropertyDescriptor, because the enum type comes from the
               // property's type.
               Array enumArray = Enum.GetValues(context.PropertyDescriptor.PropertyType);
               _values = new StandardValuesCollection(enumArray);
           }
           return _values;
       }

       public override bool
           GetStandardValuesSupported(ITypeDescriptorContext context) {
           return true;
       }

       public override bool IsValid(ITypeDescriptorContext context, object value) {
           return true;
       }

        public override bool
            GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return true;
        }

        public static string GetDisplayValue(Type enumType, object value) {
            // Finds the field named by the value's text; a value with no member of that name, such
            // as 5, finds none and returns "5".
            FieldInfo fi = enumType.GetField(value.ToString());
            if (fi == null)
                return value.ToString();
            // Inherited attributes are included, but only the first one is used.
            DisplayNameAttribute[] attr = (DisplayNameAttribute[])fi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
            if (attr == null || attr.Length < 1)
                return value.ToString();
            else
                return attr[0].ToString();

        }

        private static object GetValueByDisplayValue(Type enumType, string name) {
            foreach (FieldInfo fi in enumType.GetFields()) {
                DisplayNameAttribute[] attrs = (DisplayNameAttribute[])fi.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                
                if (attrs != null && attrs.Length > 0) {
                    if (attrs[0].ToString() == name) {
                        // Enum members are static fields, so a null target yields the boxed enum
                        // value.
                        return fi.GetValue(null);
                    }
                }
            }
            // Null makes ConvertFrom try the text as a member name.
            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType) {

            if (destinationType == typeof(string)) {
                // Uses the value's runtime type, so this works even with a null context.
                return GetDisplayValue(value.GetType(), value);
            }
            return null;
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return false;

        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string) {
                object result = GetValueByDisplayValue(context.PropertyDescriptor.PropertyType, value.ToString());
                if (result != null)
                    return result;
                else
                    return Enum.Parse(context.PropertyDescriptor.PropertyType, value.ToString());
            }
            return null;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            if (sourceType == typeof(string)) {
                return true;
            }
            return false;
        }
    }
}
