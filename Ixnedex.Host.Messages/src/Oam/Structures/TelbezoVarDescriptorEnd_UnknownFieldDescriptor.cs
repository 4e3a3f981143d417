/*
 * Lets the message framework read and replace the Unknown byte list of a TelbezoVarDescriptorEnd.
 * Replacement goes through the Unknown property setter, so a list with different MinimumEntries or
 * MaximumEntries is rejected there.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVarDescriptorEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoVarDescriptorEnd>
    {
        public TelbezoVarDescriptorEnd_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoVarDescriptorEnd parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoVarDescriptorEnd parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
