namespace VelvaLin.Igmp;


/// <summary>
/// Types of ONU Multicast Destination Addresses
/// </summary>
[CommentAttribute("Types of ONU Multicast Destination Addresses")]
public enum TkOnuMulticastDAType : byte
{
    /// <summary>
    /// L2 (MAC) DA
    /// </summary>
    [CommentAttribute("L2 MAC destination address")]
    MacDA = 0x1,

    /// <summary>
    /// IPv4 DA (32-bit)
    /// </summary>
    [CommentAttribute("L3 IPv4 destination address")]
    IPv4DA = 0x2,

    /// <summary>
    /// IPv6 DA (128-bit)
    /// </summary>
    [CommentAttribute("L3 IPv6 destination address")]
    IPv6DA = 0x3
}
