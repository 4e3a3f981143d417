/*
 * Gives the framework named access to a Set request's MinBw, shown as "Min Bw".
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// In Kbps like MaxBw; for example, 1000 stands for 1 Mbps of guaranteed bandwidth.
    /// </summary>
    class SetMulticastSlaForSharedVlan_Request_MinBwFieldDescriptor :
        FieldDescriptor<uint, SetMulticastSlaForSharedVlanRequestBase>
    {
        public SetMulticastSlaForSharedVlan_Request_MinBwFieldDescriptor()
            : base("MinBw", "Min Bw", "Minimum guaranteed bandwidth (Kbps)")
        {
        }

        public override uint GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.MinBw;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, uint value)
        {
            parent.MinBw = value;
        }
    }
}
