/*
 * Lists the byte values and display text of the PortSpeed enumeration for the message framework,
 * in the port-management category. GetEntries returns a new array on each call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class PortSpeedDescriptor : EnumDescriptor<PortSpeed, byte>
    {
        public PortSpeedDescriptor() : base("PortSpeed", "Port Speed", "Port speeds", Categories.PortManagement, false) { }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Values run 0 to 5 without gaps. The first three are single speeds, and the last
            // three name downstream and upstream rates separately.
            return new []
            {
                new EnumEntryDescriptor<byte>("TenMbps", "Ten Mbps", "10 Mbps", 0),
                new EnumEntryDescriptor<byte>("OneHundredMbps", "One Hundred Mbps", "100 Mbps", 1),
                new EnumEntryDescriptor<byte>("OneGbps", "One Gbps", "1000 Mbps", 2),
                new EnumEntryDescriptor<byte>("TwoGDownOneGUp", "2G Down, 1G Up", "2Gbps Downstream 1Gbps Upstream", 3),
                new EnumEntryDescriptor<byte>( "TenGDownOneGUp", "10G Down, 1G Up", "10Gbps Downstream 1Gbps Upstream",4),
                new EnumEntryDescriptor<byte>("TenGDownTenGUp", "10G Down, 10G Up", "10Gbps Downstream 10Gbps Upstream", 5)
            };
        }

    }
}
