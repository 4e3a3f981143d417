/*
 * Lets an object be expanded in a property grid by listing its own properties, and shows its type
 * name, or "null", as the collapsed text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Utilities
{
  public class CustomTypeConverter : TypeConverter
  {
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      return true;
    }

    /// <summary>
    /// Properties come from the value itself, so each instance shows the members of its runtime
    /// type.
    /// </summary>
    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
    {
      return TypeDescriptor.GetProperties(value, attributes);
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if ((object) destinationType == (object) typeof (string))
        return true;
      return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if ((object) destinationType == (object) typeof (string))
      {
        if (value != null)
          return value.GetType().Name;
        return "null";
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
