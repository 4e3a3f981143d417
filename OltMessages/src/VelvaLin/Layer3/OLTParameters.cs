/*
 * Defines four bit-flag sets for OLT layer-3 settings: a 32-bit IPv4 DHCP/ARP mode word, a 32-bit
 * IPv6 DHCPv6/NDP mode word, and a 16-bit L3 mode word with a separate 16-bit extended-options
 * word. Each named member is a single bit, so settings are combined with bitwise OR and tested
 * with AND or HasFlag. A cleared bit means the feature is off or, for the proxy bits, that the
 * directed mode is chosen. The IPv4 word carries most of the switches named in the L3 mode and
 * extended-options words, but at other bit positions, so values cannot be cast between these types
 * unchanged.
 */
using System;
using System.Linq;

namespace VelvaLin.Layer3
{
    /// <summary>
    /// Bit 0x00000004 has no name here, and neither has any bit above 0x00400000; ToString on a
    /// value holding such a bit prints the whole value as a number instead of a list of names.
    /// </summary>
    [Flags]
    [Comment("Mode bits to manage OLT IPv4 DHCP parameters")]
    public enum TkOltIPv4DhcpModeBits : uint
    {
        [Comment("DHCP Snooping Enable")]
        DhcpSnooping = 0x00000001,

        [Comment("DHCP Bind / Unbind Autonomous Report Enable")]
        DhcpAutoReport = 0x00000002,

        /// <summary>
        /// From RelayAgent through ValidateUdpChecksum each value is the TkOltL3Mode bit of the
        /// same name shifted left by one, for example RelayAgent 0x0004 becomes 0x00000008 and
        /// ValidateUdpChecksum 0x8000 becomes 0x00010000.
        /// </summary>
        [Comment("DHCP Relay Agent Enable (requires per-Dest RA Parm prov)")]
        RelayAgent = 0x00000008,

        [Comment("DHCP Relay Agent Set 'giaddr'")]
        RelayAgentSetGiaddr = 0x00000010,

        [Comment("Insert Opt 82 for Unicast DHCP Requests also")]
        InsertOpt82ForUnicast = 0x00000020,

        [Comment("Trust Other DHCP Relay Agent")]
        TrustOtherRelayAgent = 0x00000040,

        [Comment("ARP Snooping Enable (Needs DHCP IP Learning)")]
        ArpSnooping = 0x00000080,

        /// <summary>
        /// A cleared bit here does not mean off: it selects directed ARP, while a set bit selects
        /// ARP proxy.
        /// </summary>
        [Comment("ARP Mode (0 = Directed ARP, 1 =ARP Proxy)")]
        ArpProxy = 0x00000100,

        [Comment("RARP Snooping Enable")]
        RarpSnooping = 0x00000200,

        [Comment("RARP Mode (0=Directed RARP, 1=RARP Proxy)")]
        RarpProxy = 0x00000400,

        [Comment("Disable Upstream ARP Request validation")]
        DisableUpArpReqValidation = 0x00000800,

        [Comment("Disable Downstream ARP Reply validation")]
        DisableDnArpReplyValidation = 0x00001000,

        [Comment("Disable Upstream ARP Reply validation")]
        DisableUpArpReplyValidation = 0x00002000,

        [Comment("Exclude UDP multicast IP fragments")]
        ExcludeUdpFragments = 0x00004000,

        [Comment("Validate IP Checksum on received frames")]
        ValidateIpChecksum = 0x00008000,

        [Comment("Validate UDP Checksum on received frames")]
        ValidateUdpChecksum = 0x00010000,

        /// <summary>
        /// These four bits equal the TkOltL3ExtendedOptions values of the same names shifted left
        /// by 17, for example 0x0001 &lt;&lt; 17 = 0x00020000 and 0x0008 &lt;&lt; 17 = 0x00100000.
        /// </summary>
        [Comment("Disable Downstream INFORM ACK Reply validation")]
        DisableDnInformAckReplyValidation = 0x00020000,

        [Comment("Disable Upstream RELEASE validation")]
        DisableUpReleaseValidation = 0x00040000,

        [Comment("Disable Upstream DECLINE validation")]
        DisableUpDeclineValidation = 0x00080000,

        [Comment("Overwrite Client's Option 82")]
        OverwriteClientOption82 = 0x00100000,

        /// <summary>
        /// MAC-based and IP-based forwarding are separate bits, so the type allows both, one or
        /// neither to be set.
        /// </summary>
        [Comment("Use MAC address based HW forwarding rules")]
        MacBasedHwForwarding = 0x00200000,

        [Comment("Use IPv4 address based HW forwarding rules")]
        IPBasedHwForwarding = 0x00400000,
    }

    /// <summary>
    /// Bits 0x4, 0x40, 0x80 and 0x400 are skipped; only the lowest bits match the IPv4 mode word
    /// (DhcpSnooping 0x1, DhcpAutoReport 0x2, RelayAgent 0x8), while MacBasedHwForwarding,
    /// IPBasedHwForwarding and ValidateUdpChecksum sit at different positions than in the IPv4
    /// word.
    /// </summary>
    [Flags]
    [Comment("Mode bits to manage OLT DHCP/NDP IPv6 parameters")]
    public enum TkOltIPv6ModeBits : uint
    {
        [Comment("DHCPv6 Snooping Enable")]
        DhcpSnooping = 0x00000001,
        [Comment("DHCPv6 Bind / Unbind Autonomous Report Enable")]
        DhcpAutoReport = 0x00000002,
        [Comment("DHCPv6 Relay Agent Enable (requires per-Dest RA Parm prov)")]
        RelayAgent = 0x00000008,
        [Comment("DHCPv6 Delegated Prefix SW Learning Enable")]
        DelegatedPrefixSwLearning = 0x00000010,
        [Comment("DHCPv6 DDelegated Prefix Autonomous Bind / Unbind Report Enable")]
        DelegatedPrefixAutoReport = 0x00000020,
        [Comment("NDP Snooping / SW Learning Enable")]
        NdpSnooping = 0x00000100,
        /// <summary>
        /// Cleared selects directed NDP and set selects NDP proxy.
        /// </summary>
        [Comment("NDP Proxy Mode (0 = Directed NDP, 1 = NDP Proxy)")]
        NdpProxy = 0x00000200,
        [Comment("NDP Bind / Unbind Autonomous Report Enable")]
        NdpSendBind = 0x00000800,
        [Comment("NDP Learning from Upstream Router Solicitation frames")]
        NdpLearningFromRouterSolicitation = 0x00001000,
        [Comment("Use MAC address based HW forwarding rules")]
        MacBasedHwForwarding = 0x00002000,
        [Comment("Use IPv6 address based HW forwarding rules")]
        IPBasedHwForwarding = 0x00004000,
        [Comment("Validate UDP Checksum on received frames")]
        ValidateUdpChecksum = 0x00008000,
    }

    /// <summary>
    /// Only the low four bits are named; these options have no place in TkOltL3Mode, whose 16 bits
    /// are all taken.
    /// </summary>
    [Flags]
    [Comment("L3 extended options")]
    public enum TkOltL3ExtendedOptions : ushort
    {
        [Comment("Disable Downstream INFORM ACK Reply validation")]
        DisableDnInformAckReplyValidation = 0x0001,

        [Comment("Disable Upstream RELEASE validation")]
        DisableUpReleaseValidation = 0x0002,

        [Comment("Disable Upstream DECLINE validation")]
        DisableUpDeclineValidation = 0x0004,

        [Comment("Overwrite Client's Option 82")]
        OverwriteClientOption82 = 0x0008,
    }

    /// <summary>
    /// All 16 bits of the ushort are named, from DhcpSnooping 0x0001 to ValidateUdpChecksum 0x8000,
    /// so every ushort maps to some combination of names and no spare bit is left.
    /// </summary>
    [Flags]
    [Comment("L3 mode bits")]
    public enum TkOltL3Mode : ushort
    {
        [Comment("DHCP Snooping Enable")]
        DhcpSnooping = 0x0001,

        /// <summary>
        /// The IPv4 mode word has no bit with this name; its 0x2 bit is DhcpAutoReport instead.
        /// </summary>
        [Comment("DHCP IP / MAC Address Learning Enable")]
        DhcpLearning = 0x0002,

        [Comment("DHCP Relay Agent (insert Option 82 if prov’d)")]
        RelayAgent = 0x0004,

        [Comment("DHCP Relay Agent Set 'giaddr'")]
        RelayAgentSetGiaddr = 0x0008,

        [Comment("Insert Opt 82 for Unicast DHCP Requests also")]
        InsertOpt82ForUnicast = 0x0010,

        [Comment("Trust Other DHCP Relay Agent")]
        TrustOtherRelayAgent = 0x0020,

        [Comment("ARP Snooping Enable (Needs DHCP IP Learning)")]
        ArpSnooping = 0x0040,

        [Comment("ARP Mode (0 = Directed ARP, 1 =ARP Proxy)")]
        ArpProxy = 0x0080,

        [Comment("RARP Snooping Enable")]
        RarpSnooping = 0x0100,

        [Comment("RARP Mode (0=Directed RARP, 1=RARP Proxy)")]
        RarpProxy = 0x0200,

        [Comment("Disable Upstream ARP Request validation")]
        DisableUpArpReqValidation = 0x0400,

        [Comment("Disable Downstream ARP Reply validation")]
        DisableDnArpReplyValidation = 0x0800,

        [Comment("Disable Upstream ARP Reply validation")]
        DisableUpArpReplyValidation = 0x1000,

        [Comment("Exclude UDP multicast IP fragments")]
        ExcludeUdpFragments = 0x2000,

        [Comment("Validate IP Checksum on received frames")]
        ValidateIpChecksum = 0x4000,

        [Comment("Validate UDP Checksum on received frames")]
        ValidateUdpChecksum = 0x8000,
    }
}
