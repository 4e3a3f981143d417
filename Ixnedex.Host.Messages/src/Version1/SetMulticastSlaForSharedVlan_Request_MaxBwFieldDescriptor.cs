/*
 * Gives the framework named access to a Set request's MaxBw, shown as "Max Bw".
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Values are 32-bit unsigned Kbps, so 100000 means 100 Mbps.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_MaxBwFieldDescriptor :
        FieldDescriptor<uint, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_MaxBwFieldDescriptor()
            : base("MaxBw", "Max Bw", "Maximum allowed bandwidth (Kbps)")
        {
        }

        public override uint GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.MaxBw;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, uint value)
        {
            parent.MaxBw = value;
        }
    }
}
