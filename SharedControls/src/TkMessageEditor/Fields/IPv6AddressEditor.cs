/*
 * Lets TkIpV6Addr fields be edited as text. Input is parsed with TkIpV6Addr.Parse, and any parse
 * exception becomes null.
 */
using System.Reflection;
using VelvaLin;

namespace SharedControls.TkMessageEditor.Fields
{
    public class IPv6AddressEditor : TkMessageEditorField
    {
        public IPv6AddressEditor(TkMessageEditorInfo info, FieldInfo field, int listIndex, bool? forceReadOnly)
            : base(info, field, listIndex, forceReadOnly) { }

        public override bool CanEditType
        {
            get { return Type == typeof(TkIpV6Addr); }
        }

        public override object ConvertFromString(string str)
        {
            try
            {
                return TkIpV6Addr.Parse(str);
            }
            catch
            {
                // Null is the failure signal that TkMessageTypeConverter turns into a
                // FormatException.
                return null;
            }
        }
    }
}
