/*
 * Converts between strings and MacAddress values for component-model property editing and binding.
 * Text is normalized to 12 characters before it reaches MacAddress.Parse: short input is padded,
 * and long input is stripped of separators and truncated. Conversion to string uses the value's
 * own ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
namespace Utilities
{
    public class MacAddressConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertFrom(context, sourceType);
            }
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertTo(context, destinationType);
            }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {

            if (value is string)
            {
                string strval = value as string;
                // Padding appends zeros on the right, so "0011AB" becomes "0011AB000000"; input of
                // exactly 12 characters passes through unchanged.
                if (strval.Length < 12)
                {
                    strval = strval.PadRight(12, '0');
                }
                else if (strval.Length > 12)
                {
                    // Separators are dropped first; any remaining long input is cut down from the end, keeping only the first 12 characters.
                    strval = strval.Replace(":", "").Replace("-", "").Replace(".", "");
                    while (strval.Length > 12)
                    {
                        strval = strval.Remove(strval.Length - 1);
                    }
                }
                // Only string input reaches Parse; other source types go to the base converter,
                // which throws NotSupportedException for types it cannot handle.
                return MacAddress.Parse(strval);
            }
            else
                return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value throws NullReferenceException here.
                return value.ToString();
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
