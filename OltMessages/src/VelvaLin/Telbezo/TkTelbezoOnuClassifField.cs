namespace VelvaLin.Telbezo;


/// <summary>
/// TELBEZO classification field selectors
/// </summary>
[CommentAttribute("TELBEZO classification field selectors")]
public enum TkTelbezoOnuClassifField : byte
{
    /// <summary>
    /// Destination address
    /// </summary>
    [CommentAttribute("MAC destination address")]
    Da = 0x0,

    /// <summary>
    /// Source address
    /// </summary>
    [CommentAttribute("MAC source address")]
    Sa = 0x1,

    /// <summary>
    /// CoS
    /// </summary>
    [CommentAttribute("VLAN priority (CoS)")]
    VlanPri = 0x2,

    /// <summary>
    /// VLAN ID
    /// </summary>
    [CommentAttribute("VLAN ID")]
    VlanId = 0x3,

    /// <summary>
    /// Ethernet type
    /// </summary>
    [CommentAttribute("EtherType")]
    EthType = 0x4,

    /// <summary>
    /// Destination IP
    /// </summary>
    [CommentAttribute("IP destination address")]
    DestIp = 0x5,

    /// <summary>
    /// Source IP
    /// </summary>
    [CommentAttribute("IP source address")]
    SourceIp = 0x6,

    /// <summary>
    /// IP protocol
    /// </summary>
    [CommentAttribute("IP protocol type")]
    IpType = 0x7,

    /// <summary>
    /// IP ToS
    /// </summary>
    [CommentAttribute("IP ToS")]
    IpTos = 0x8,

    /// <summary>
    /// IP precedence
    /// </summary>
    [CommentAttribute("IP precedence")]
    IpPrec = 0x9,

    /// <summary>
    /// Source port
    /// </summary>
    [CommentAttribute("UDP source port")]
    SourcePort = 0xA,

    /// <summary>
    /// Destination port
    /// </summary>
    [CommentAttribute("UDP desintation port")]
    DestPort = 0xB
}
