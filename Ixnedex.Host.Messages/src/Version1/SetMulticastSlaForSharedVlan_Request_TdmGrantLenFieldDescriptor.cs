/*
 * Gives the framework named access to a Set request's TdmGrantLen, shown as "Tdm Grant Len".
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// The value is a byte count held in 32 bits, so 1500 means 1500 bytes per grant.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_TdmGrantLenFieldDescriptor :
        FieldDescriptor<uint, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_TdmGrantLenFieldDescriptor()
            : base("TdmGrantLen", "Tdm Grant Len", "TDM grant length (bytes)")
        {
        }

        public override uint GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.TdmGrantLen;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, uint value)
        {
            parent.TdmGrantLen = value;
        }
    }
}
