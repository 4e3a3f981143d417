using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// Lets the property grid show and parse a message field through its MessageFieldEditor.
    /// </summary>
    public class MessageTypeConverter : TypeConverter
    {
        public MessageFieldEditor Editor { get; private set; }

        public MessageTypeConverter(MessageFieldEditor editor) { Editor = editor; }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Text can be typed only where the editor takes it; otherwise the grid shows the text
            // read-only.
            if (sourceType == typeof(string)) return Editor.CanSetText;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                var newValue = Editor.ConvertFromString((string)value);
                // An editor that cannot parse the text answers null, or itself when it takes no
                // text at all.
                if (newValue == null || ReferenceEquals(newValue, Editor))
                    throw new FormatException("'" + (string)value + "' is not a valid " +
                                              MessageEditorMethods.GetPrettyTypeName(Editor.Type, Editor.Info.Management));
                return newValue;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null) return "";
                var str = Editor.ConvertToString(value);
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
                var newValue = Editor.ConvertFromString((string)value);
                return newValue != null && !ReferenceEquals(newValue, Editor);
            }

            return false;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return Editor.SupportsSubProperties;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var props = Editor.GetSubProperties(value);
            if (props == null) return null;
            return new PropertyDescriptorCollection(new List<PropertyDescriptor>(props).ToArray());
        }
    }
}
