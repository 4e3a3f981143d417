/*
 * Publishes the value table for OltFieldSelect to the message framework. Each entry pairs a byte
 * code with a name, a display name and a description. The entries cover L2 addresses and
 * EtherType, service and customer VLANs, IP header fields, TCP/UDP ports and six user selectors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltFieldSelectDescriptor : EnumDescriptor<OltFieldSelect, byte>
    {
        public OltFieldSelectDescriptor() : base("OltFieldSelect", "OLT Field Select", "OLT field selectors", Categories.Classification, false) { }

        /// <summary>
        /// Builds a new array on every call. Codes run without gaps from 0 (Reserved, described as
        /// not for use) to 23 (User5), giving 24 entries.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // IPv6 addresses take two selectors each. IpSource (12) and IpDestination (14) cover
            // bits 63:0 and also serve as the IPv4 address selectors, while Ipv6SourceUpper (13)
            // and Ipv6DestinationUpper (15) cover bits 127:64. A whole IPv6 source address
            // therefore spans codes 12 and 13.
            return new EnumEntryDescriptor<byte>[] {
                 new EnumEntryDescriptor<byte>("Reserved", "Reserved", "Reserved -- do not use", 0),
                 new EnumEntryDescriptor<byte>("DestinationMac", "Destination MAC", "L2 destination MAC address", 1),
                 new EnumEntryDescriptor<byte>("SourceMac", "Source MAC", "L2 source MAC address", 2),
                 new EnumEntryDescriptor<byte>("EtherType", "Ether Type", "L2 Ethernet Type", 3),
                 new EnumEntryDescriptor<byte>("Svlan0", "Svlan0", "Service VLAN 0", 4),
                 new EnumEntryDescriptor<byte>("Svlan1", "Svlan1", "Service VLAN 1", 5),
                 new EnumEntryDescriptor<byte>("Cvlan0", "Cvlan0", "Customer VLAN 0", 6),
                 new EnumEntryDescriptor<byte>("Cvlan1", "Cvlan1", "Customer VLAN 1", 7),
                 new EnumEntryDescriptor<byte>("IpPriority", "IP Priority", "IPv4 ToS / IPv6 Traffic Class", 8),
                 new EnumEntryDescriptor<byte>("IpV6NextHeader", "IP V6 Next Header", "IPv6 next header", 9),
                 new EnumEntryDescriptor<byte>("IpTtl", "IP Ttl", "IPv4 TTL / IPv6 hop limit", 10),
                 new EnumEntryDescriptor<byte>("IpProtocol", "IP Protocol", "IPv4/IPv6 protocol type", 11),
                 new EnumEntryDescriptor<byte>("IpSource", "IP Source", "IPv4 source address / IPv6 source address [63:0]", 12),
                 new EnumEntryDescriptor<byte>("Ipv6SourceUpper", "Ipv6 Source Upper", "IPv6 source address [127:64]", 13),
                 new EnumEntryDescriptor<byte>("IpDestination", "IP Destination", "IPv4 destination address / IPv6 destination address [63:0]", 14),
                 new EnumEntryDescriptor<byte>("Ipv6DestinationUpper", "Ipv6 Destination Upper", "IPv6 destination address [127:64]", 15),
                 new EnumEntryDescriptor<byte>("SourcePort", "Source Port", "TCP/UDP source port", 16),
                 new EnumEntryDescriptor<byte>("DestinationPort", "Destination Port", "TCP/UDP destination port", 17),
                 new EnumEntryDescriptor<byte>("User0", "User0", "User field select 0", 18),
                 new EnumEntryDescriptor<byte>("User1", "User1", "User field select 1", 19),
                 new EnumEntryDescriptor<byte>("User2", "User2", "User field select 2", 20),
                 new EnumEntryDescriptor<byte>("User3", "User3", "User field select 3", 21),
                 new EnumEntryDescriptor<byte>("User4", "User4", "User field select 4", 22),
                 new EnumEntryDescriptor<byte>("User5", "User5", "User field select 5", 23),
             };
        }
    }
}
