/*
 * A list of bytes that a property grid can show and edit as one hex string, through the nested
 * converter that the TypeConverter attribute registers. Text is parsed by util.StringToByteArray,
 * and the converter writes bytes back as hex digits with no separators.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Globalization;
using System.Windows.Forms;

namespace Utilities
{
  [TypeConverter(typeof(ByteString.TypeConverter))]
  public class ByteString : List<byte>
  {
    public class TypeConverter : System.ComponentModel.TypeConverter
    {
      public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
      {
        if (sourceType == typeof(string))
        {
          return true;
        }
        return base.CanConvertFrom(context, sourceType);
      }

      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
        if (destinationType == typeof(string))
        {
          return true;
        }
        return base.CanConvertTo(context, destinationType);
      }

      public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
      {
        if (value is string)
        {
          // Parsing is left entirely to util.StringToByteArray, and its bytes are wrapped in a new
          // ByteString.
          byte[] lData = util.StringToByteArray((string)value);
          return new ByteString(lData);
        }
        return base.ConvertFrom(context, culture, value);
      }

      public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
      {
        if (destinationType == typeof(string))
        {
          StringBuilder lSb = new StringBuilder();
          // The value is cast straight to ByteString, so passing any other type throws
          // InvalidCastException.
          foreach (byte b in (ByteString)value)
          {
            // "X2" gives two uppercase digits per byte, so {0x0A, 0xFF} becomes "0AFF" and the
            // string is always twice the byte count.
            lSb.Append(b.ToString("X2"));
          }
          return lSb.ToString();
        }
        return base.ConvertTo(context, culture, value, destinationType);
      }
    }

    public ByteString()
      : base()
    {
    }
    public ByteString(IEnumerable<byte> bytes)
      : base(bytes)
    {
    }
  }
}
