namespace VelvaLin.Classification;

using System;

/// <summary>
/// OLT field selectors
/// </summary>
[CommentAttribute("OLT field selectors")]
public enum TkOltFieldSelect : byte
{
    /// <summary>
    /// Reserved -- must write 0
    /// </summary>
    [CommentAttribute("Reserved -- do not use")]
    Reserved = 0x0,

    /// <summary>
    /// L2 destination MAC address
    /// </summary>
    [CommentAttribute("L2 destination MAC address")]
    DestinationMac = 0x1,

    /// <summary>
    /// L2 source MAC address
    /// </summary>
    [CommentAttribute("L2 source MAC address")]
    SourceMac = 0x2,

    /// <summary>
    /// L2 Ethernet Type
    /// </summary>
    [CommentAttribute("L2 Ethernet Type")]
    EtherType = 0x3,

    /// <summary>
    /// Service VLAN 0
    /// </summary>
    [CommentAttribute("Service VLAN 0")]
    Svlan0 = 0x4,

    /// <summary>
    /// Service VLAN 1
    /// </summary>
    [CommentAttribute("Service VLAN 1")]
    Svlan1 = 0x5,

    /// <summary>
    /// Customer VLAN 0
    /// </summary>
    [CommentAttribute("Customer VLAN 0")]
    Cvlan0 = 0x6,

    /// <summary>
    /// Customer VLAN 1
    /// </summary>
    [CommentAttribute("Customer VLAN 1")]
    Cvlan1 = 0x7,

    /// <summary>
    /// IP priority
    /// </summary>
    [CommentAttribute("IPv4 ToS / IPv6 Traffic Class")]
    IpPriority = 0x8,

    /// <summary>
    /// IPv6 next header
    /// </summary>
    [CommentAttribute("IPv6 next header")]
    IpV6NextHeader = 0x9,

    /// <summary>
    /// IP TTL
    /// </summary>
    [CommentAttribute("IPv4 TTL / IPv6 hop limit")]
    IpTtl = 0xA,

    /// <summary>
    /// IP protocol
    /// </summary>
    [CommentAttribute("IPv4/IPv6 protocol type")]
    IpProtocol = 0xB,

    /// <summary>
    /// IP source
    /// </summary>
    [CommentAttribute("IPv4 source address / IPv6 source address [63:0]")]
    IpSource = 0xC,

    /// <summary>
    /// IPv6 source upper
    /// </summary>
    [CommentAttribute("IPv6 source address [127:64]")]
    Ipv6SourceUpper = 0xD,

    /// <summary>
    /// IP destination
    /// </summary>
    [CommentAttribute("IPv4 destination address / IPv6 destination address [63:0]")]
    IpDestination = 0xE,

    /// <summary>
    /// IPv6 destination upper
    /// </summary>
    [CommentAttribute("IPv6 destination address [127:64]")]
    Ipv6DestinationUpper = 0xF,

    /// <summary>
    /// Source port
    /// </summary>
    [CommentAttribute("TCP/UDP source port")]
    SourcePort = 0x10,

    /// <summary>
    /// Destination port
    /// </summary>
    [CommentAttribute("TCP/UDP destination port")]
    DestinationPort = 0x11,

    /// <summary>
    /// User field 0
    /// </summary>
    [CommentAttribute("User field select 0")]
    User0 = 0x12,

    /// <summary>
    /// User field 1
    /// </summary>
    [CommentAttribute("User field select 1")]
    User1 = 0x13,

    /// <summary>
    /// User field 2
    /// </summary>
    [CommentAttribute("User field select 2")]
    User2 = 0x14,

    /// <summary>
    /// User field 3
    /// </summary>
    [CommentAttribute("User field select 3")]
    User3 = 0x15,

    /// <summary>
    /// User field 4
    /// </summary>
    [CommentAttribute("User field select 4")]
    User4 = 0x16,

    /// <summary>
    /// User field 5
    /// </summary>
    [CommentAttribute("User field select 5")]
    User5 = 0x17
}
