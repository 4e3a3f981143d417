/*
 * Describes the OLT field selectors to the message framework as a plain, non-flag enumeration
 * carried in one Byte, under the Classification category. Each entry names one packet field that a
 * selector value refers to: L2 addresses and Ethernet type, service and customer VLAN tags, IP
 * header fields, TCP/UDP ports, and six user-defined selects. GetEntries returns the full list in
 * ascending value order.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Internal and sealed; the generic arguments bind it to OltFieldSelect with Byte as the
    /// underlying value type, which is why each entry uses EnumEntryDescriptor&lt;Byte&gt;.
    /// </summary>
    internal sealed class OltFieldSelectDescriptor : EnumDescriptor<OltFieldSelect, Byte>
    {
        public override String ShortName { get { return "OltFieldSelect"; } }
        public override String LongName { get { return "OLT Field Select"; } }
        public override String Description { get { return "OLT field selectors"; } }
        /// <summary>
        /// Grouped under Classification with the bridging type and bridging config descriptors.
        /// </summary>
        public override ICategory Category { get { return Tip.Categories.Classification; } }
        /// <summary>
        /// False means each byte picks exactly one field; 0x0C is IpSource only, not
        /// DestinationMac, SourceMac and EtherType ORed together.
        /// </summary>
        public override Boolean Flags { get { return false; } }
        /// <summary>
        /// Builds a new array on each call, so the returned sequence isn't shared between callers.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // Twenty-four entries take every value from 0x00 to 0x17 with no gaps. Value 0x00 is
            // marked reserved in its description. An IPv6 address is wider than one selector, so
            // its low 64 bits share the IPv4 entry (IpSource 0x0C, IpDestination 0x0E) and its
            // high 64 bits get the entry just after (0x0D, 0x0F). The IP fields from 0x08 to 0x0B
            // each cover both IPv4 and IPv6 where the descriptions pair them. The user selects
            // take the last six values, User0 at 0x12 through User5 at 0x17.
            return new[]
            {
                new EnumEntryDescriptor<Byte>("Reserved",	/* ShortName   */
                                              "Reserved", /* LongName    */
                                              "Reserved -- do not use", /* Description */
                                              0x00), /* Value       */
                new EnumEntryDescriptor<Byte>("DestinationMac",	/* ShortName   */
                                              "Destination MAC", /* LongName    */
                                              "L2 destination MAC address", /* Description */
                                              0x01), /* Value       */
                new EnumEntryDescriptor<Byte>("SourceMac",	/* ShortName   */
                                              "Source MAC", /* LongName    */
                                              "L2 source MAC address", /* Description */
                                              0x02), /* Value       */
                new EnumEntryDescriptor<Byte>("EtherType",	/* ShortName   */
                                              "Ether Type", /* LongName    */
                                              "L2 Ethernet Type", /* Description */
                                              0x03), /* Value       */
                new EnumEntryDescriptor<Byte>("Svlan0",	/* ShortName   */
                                              "Svlan0", /* LongName    */
                                              "Service VLAN 0", /* Description */
                                              0x04), /* Value       */
                new EnumEntryDescriptor<Byte>("Svlan1",	/* ShortName   */
                                              "Svlan1", /* LongName    */
                                              "Service VLAN 1", /* Description */
                                              0x05), /* Value       */
                new EnumEntryDescriptor<Byte>("Cvlan0",	/* ShortName   */
                                              "Cvlan0", /* LongName    */
                                              "Customer VLAN 0", /* Description */
                                              0x06), /* Value       */
                new EnumEntryDescriptor<Byte>("Cvlan1",	/* ShortName   */
                                              "Cvlan1", /* LongName    */
                                              "Customer VLAN 1", /* Description */
                                              0x07), /* Value       */
                new EnumEntryDescriptor<Byte>("IpPriority",	/* ShortName   */
                                              "IP Priority", /* LongName    */
                                              "IPv4 ToS / IPv6 Traffic Class", /* Description */
                                              0x08), /* Value       */
                new EnumEntryDescriptor<Byte>("IpV6NextHeader",	/* ShortName   */
                                              "IP V6 Next Header", /* LongName    */
                                              "IPv6 next header", /* Description */
                                              0x09), /* Value       */
                new EnumEntryDescriptor<Byte>("IpTtl",	/* ShortName   */
                                              "IP Ttl", /* LongName    */
                                              "IPv4 TTL / IPv6 hop limit", /* Description */
                                              0x0A), /* Value       */
                new EnumEntryDescriptor<Byte>("IpProtocol",	/* ShortName   */
                                              "IP Protocol", /* LongName    */
                                              "IPv4/IPv6 protocol type", /* Description */
                                              0x0B), /* Value       */
                new EnumEntryDescriptor<Byte>("IpSource",	/* ShortName   */
                                              "IP Source", /* LongName    */
                                              "IPv4 source address / IPv6 source address [63:0]", /* Description */
                                              0x0C), /* Value       */
                new EnumEntryDescriptor<Byte>("Ipv6SourceUpper",	/* ShortName   */
                                              "Ipv6 Source Upper", /* LongName    */
                                              "IPv6 source address [127:64]", /* Description */
                                              0x0D), /* Value       */
                new EnumEntryDescriptor<Byte>("IpDestination",	/* ShortName   */
                                              "IP Destination", /* LongName    */
                                              "IPv4 destination address / IPv6 destination address [63:0]", /* Description */
                                              0x0E), /* Value       */
                new EnumEntryDescriptor<Byte>("Ipv6DestinationUpper",	/* ShortName   */
                                              "Ipv6 Destination Upper", /* LongName    */
                                              "IPv6 destination address [127:64]", /* Description */
                                              0x0F), /* Value       */
                new EnumEntryDescriptor<Byte>("SourcePort",	/* ShortName   */
                                              "Source Port", /* LongName    */
                                              "TCP/UDP source port", /* Description */
                                              0x10), /* Value       */
                new EnumEntryDescriptor<Byte>("DestinationPort",	/* ShortName   */
                                              "Destination Port", /* LongName    */
                                              "TCP/UDP destination port", /* Description */
                                              0x11), /* Value       */
                new EnumEntryDescriptor<Byte>("User0",	/* ShortName   */
                                              "User0", /* LongName    */
                                              "User field select 0", /* Description */
                                              0x12), /* Value       */
                new EnumEntryDescriptor<Byte>("User1",	/* ShortName   */
                                              "User1", /* LongName    */
                                              "User field select 1", /* Description */
                                              0x13), /* Value       */
                new EnumEntryDescriptor<Byte>("User2",	/* ShortName   */
                                              "User2", /* LongName    */
                                              "User field select 2", /* Description */
                                              0x14), /* Value       */
                new EnumEntryDescriptor<Byte>("User3",	/* ShortName   */
                                              "User3", /* LongName    */
                                              "User field select 3", /* Description */
                                              0x15), /* Value       */
                new EnumEntryDescriptor<Byte>("User4",	/* ShortName   */
                                              "User4", /* LongName    */
                                              "User field select 4", /* Description */
                                              0x16), /* Value       */
                new EnumEntryDescriptor<Byte>("User5",	/* ShortName   */
                                              "User5", /* LongName    */
                                              "User field select 5", /* Description */
                                              0x17), /* Value       */
            };
        }
    };
}
