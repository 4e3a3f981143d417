/*
 * Describes the PortSpeed enum to the message framework. It gives the enum's name, display name,
 * description and category, and lists six entries, each with a name, a display label, a
 * description and a raw Byte value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PortSpeedDescriptor : EnumDescriptor<PortSpeed, Byte>
    {
        /// <summary>
        /// The last base argument is false here, while the OnuSchedAlgorithm descriptor passes
        /// true.
        /// </summary>
        public PortSpeedDescriptor()
            : base("PortSpeed",
                   "Port Speed",
                   "Port speeds",
                   Categories.PortManagement,
                   false)
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The raw values run from 0x00 to 0x05 with no gaps, in the order listed, so a byte of
            // 0x02 matches OneGbps. A new array is returned on each call.
            return new EnumEntryDescriptor<Byte>[]
            {           
                new EnumEntryDescriptor<Byte>("TenMbps", "Ten Mbps", "10 Mbps", 0x00),
                new EnumEntryDescriptor<Byte>("OneHundredMbps", "One Hundred Mbps", "100 Mbps", 0x01),
                new EnumEntryDescriptor<Byte>("OneGbps", "One Gbps", "1000 Mbps", 0x02),
                new EnumEntryDescriptor<Byte>("TwoGDownOneGUp", "2G Down, 1G Up", "2Gbps Downstream 1Gbps Upstream", 0x03),
                new EnumEntryDescriptor<Byte>("TenGDownOneGUp", "10G Down, 1G Up", "10Gbps Downstream 1Gbps Upstream", 0x04),
                new EnumEntryDescriptor<Byte>("TenGDownTenGUp", "10G Down, 10G Up", "10Gbps Downstream 10Gbps Upstream", 0x05),
            };
        }
    }
}
