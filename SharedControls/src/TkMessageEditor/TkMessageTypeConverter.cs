/*
 * Adapts a TkMessageEditorField to the ComponentModel TypeConverter contract so a property grid
 * can convert between strings and field values and expand nested properties. Parsing, formatting
 * and sub-property lists all come from the field. A null from the field means invalid text, or no
 * sub-properties. Conversions that do not involve strings go to the base TypeConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace SharedControls.TkMessageEditor
{
    public class TkMessageTypeConverter : TypeConverter
    {
        public TkMessageEditorField Field { get; set; }

        public TkMessageTypeConverter(TkMessageEditorField field) { Field = field; }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                var newValue = Field.ConvertFromString((string)value);
                // A null result raises a FormatException that quotes the input and names the field
                // type, for example "'abc' is not a valid" followed by the pretty type name.
                if (newValue == null)
                    throw new FormatException("'" + (string)value + "' is not a valid " +
                                              Field.Type.GetPrettyTypeName());
                // If the field hands back the same string instance, the text was not turned into
                // the field's type, so it is rejected as well.
                if (ReferenceEquals(newValue, value))
                    throw new FormatException("Converted object equals original object");
                return newValue;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var str = Field.ConvertToString(value);
                // A null from the field falls through to the base converter, which formats the
                // value with ToString.
                if (str != null) return str;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            if (value is string)
            {
                // Only strings are checked; any other value, including null, is reported invalid.
                return Field.ConvertFromString((string)value) != null;
            }

            return false;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return Field.SupportsSubProperties;
        }

        public override sealed PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var props = Field.GetSubProperties(value);
            // Null from the field means there are no sub-properties. Otherwise the descriptors are
            // copied into the array that the collection constructor takes.
            if (props == null) return null;
            return new PropertyDescriptorCollection(new List<PropertyDescriptor>(props).ToArray());
        }
    }
}
