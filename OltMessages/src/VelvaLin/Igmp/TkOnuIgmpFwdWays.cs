namespace VelvaLin.Igmp;

using System;

/// <summary>
/// Ways to forward IGMP frames
/// </summary>
[CommentAttribute("Ways to forward IGMP frames")]
[FlagsAttribute]
public enum TkOnuIgmpFwdWays : ushort
{
    /// <summary>
    /// L2 destination address
    /// </summary>
    [CommentAttribute("L2 (MAC) destination address")]
    L2DestAddr = 0x1,

    /// <summary>
    /// VLAN tag
    /// </summary>
    [CommentAttribute("VLAN tag")]
    Vlan = 0x2,

    /// <summary>
    /// IP destination address
    /// </summary>
    [CommentAttribute("IP destination address")]
    IpDa = 0x4,

    /// <summary>
    /// IP source address
    /// </summary>
    [CommentAttribute("IP source address")]
    IpSa = 0x8,

    /// <summary>
    /// Logical link ID
    /// </summary>
    [CommentAttribute("Logical link ID")]
    LogicalLink = 0x10
}
