/*
 * Message-field editor for Ipv6Address fields. It accepts only that field type and turns text into
 * an address, giving null instead of an exception when parsing fails.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace SharedControls.MessageEditor.Fields
{
    public class IPv6AddressEditor : MessageFieldEditor
    {
        public IPv6AddressEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex) : base(info, field, listIndex) { }

        public override bool CanEditType
        {
            get { return Type == typeof(Ipv6Address); }
        }

        public override object ConvertFromString(string str)
        {
            try { return Ipv6Address.Parse(str); } catch { return null; }
        }
    }
}
