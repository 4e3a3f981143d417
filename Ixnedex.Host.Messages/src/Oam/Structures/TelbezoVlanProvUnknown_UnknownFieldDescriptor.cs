/*
 * Lets the message framework read and replace the Unknown byte list of a TelbezoVlanProvUnknown.
 * GetListInfo passes null for both ListFieldInfo arguments. Replacements go through the property
 * setter, which rejects null and lists whose entry limits differ.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanProvUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoVlanProvUnknown>
    {
        public TelbezoVlanProvUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoVlanProvUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoVlanProvUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
