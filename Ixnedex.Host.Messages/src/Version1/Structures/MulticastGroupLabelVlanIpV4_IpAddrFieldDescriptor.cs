/*
 * Describes MulticastGroupLabelVlanIpV4.IpAddr to the message framework as an IpAddress field
 * labelled IP Addr, reading and writing the property, whose setter rejects null.
 */
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class MulticastGroupLabelVlanIpV4_IpAddrFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<IpAddress, MulticastGroupLabelVlanIpV4>
    {
        public MulticastGroupLabelVlanIpV4_IpAddrFieldDescriptor()
            : base("IpAddr", "IP Addr", "The ID IPv4 address")
        {
        }

        public override IpAddress GetValue(MulticastGroupLabelVlanIpV4 parent)
        {
            return parent.IpAddr;
        }

        public override void SetValue(MulticastGroupLabelVlanIpV4 parent, IpAddress value)
        {
            parent.IpAddr = value;
        }
    }
}
