/*
 * Gives the framework named access to a Set request's MaxBurst, labelled "Max Burst" with its unit
 * in the help text.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// A ushort field, so the burst limit runs from 0 to 65535 KBytes.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_MaxBurstFieldDescriptor :
        FieldDescriptor<ushort, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_MaxBurstFieldDescriptor()
            : base("MaxBurst", "Max Burst", "Maximum burst size (KBytes)")
        {
        }

        public override ushort GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.MaxBurst;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, ushort value)
        {
            parent.MaxBurst = value;
        }
    }
}
