namespace VelvaLin.Igmp;


/// <summary>
/// A mask defining which fields are present in a TkMulticastLabel
/// </summary>
[CommentAttribute("A mask defining which fields are present in a TkMulticastLabel")]
public enum TkMulticastGroupType : byte
{
    /// <summary>
    /// DID present
    /// </summary>
    [CommentAttribute("Domain ID")]
    DomainID = 0x1,

    /// <summary>
    /// VID present
    /// </summary>
    [CommentAttribute("VLAN ID")]
    Vid = 0x2,

    /// <summary>
    /// IPv4 Group Source address present
    /// </summary>
    [CommentAttribute("IPv4 Source Address")]
    IPv4SA = 0x3,

    /// <summary>
    /// IPv4 Group Destination address present.
    /// </summary>
    [CommentAttribute("IPv4 Destination Address")]
    IPv4DA = 0x4,

    /// <summary>
    /// IPv6 Group Source address present
    /// </summary>
    [CommentAttribute("IPv6 Source Address")]
    IPv6SA = 0x5,

    /// <summary>
    /// IPv6 Group Destination address present
    /// </summary>
    [CommentAttribute("IPv6 Destination Address")]
    IPv6DA = 0x6,

    /// <summary>
    /// L2 Destination MAC present
    /// </summary>
    [CommentAttribute("L2 MAC Destination Address")]
    MacDA = 0x8,

    /// <summary>
    /// Terminates this section of group TLVs.
    /// </summary>
    [CommentAttribute("Signifies end of TLV section")]
    End = 0xFF
}
