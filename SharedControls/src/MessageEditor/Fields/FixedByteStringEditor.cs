/*
 * Edits a fixed-length byte list field as one hex string and parses that string back into a
 * bounded byte list of exactly that length.
 */
using System.Globalization;
using System.Text;
using Ixnedex.Host.MessageFramework;

namespace SharedControls.MessageEditor.Fields
{
  public class FixedByteStringEditor : MessageFieldEditor
  {
    public FixedByteStringEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
      : base(info, field, listIndex)
    {
    }

    public override bool CanEditType
    {
      get
      {
        if (ListIndex >= 0)
          return false;

        var fieldInfo = Field.GetListInfo();
        if (fieldInfo == null)
          return false;
        // Accepted only when MinLength is set and equals MaxLength, so the length used in
        // ConvertFromString is fixed.
        return fieldInfo.ElementType == typeof(byte)
               && (fieldInfo.MinLength.HasValue && fieldInfo.MinLength == fieldInfo.MaxLength);
      }
    }

    public override object ConvertFromString(string str)
    {
      if (str.ToLower().StartsWith("0x"))
        str = str.Substring(2);
      // Any non-hex character makes the whole conversion fail with null.
      foreach (var i in str)
      {
        if ("0123456789abcdefABCDEF".IndexOf(i) < 0)
          return null;
      }

      // Input is cut or right-padded with '0' to two digits per byte, e.g. length 3 and "0xAB1"
      // gives "AB1000", which becomes bytes AB, 10, 00.
      var len = Field.GetListInfo().MinLength.Value;
      if (str.Length > len * 2)
        str = str.Substring(0, len * 2);
      if (str.Length < len * 2)
        str += new string('0', len * 2 - str.Length);
      var res = new BoundedList<byte>(len, len);
      for (var i = 0; i < len; i++)
        res[i] = byte.Parse(str.Substring(i * 2, 2), NumberStyles.HexNumber);
      return res;
    }

    public override string ConvertToString(object obj)
    {
      var sb = new StringBuilder();
      // Each byte is written as two uppercase hex digits with no separator.
      foreach (var i in (BoundedList<byte>)obj)
        sb.Append(i.ToString("X2"));
      return sb.ToString();
    }
  }
}
