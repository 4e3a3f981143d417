namespace VelvaLin.Igmp;

using System;

/// <summary>
/// Qualifiers for multicast frame forwarding
/// </summary>
[CommentAttribute("Qualifiers for multicast frame forwarding")]
[FlagsAttribute]
public enum TkOnuMulticastFwdQualifiers : byte
{
    /// <summary>
    /// L2 (MAC) DA
    /// </summary>
    [CommentAttribute("L2 (MAC) destination address")]
    L2DA = 0x1,

    /// <summary>
    /// VLAN ID
    /// </summary>
    [CommentAttribute("VLAN tag")]
    Vlan = 0x2,

    /// <summary>
    /// IP DA
    /// </summary>
    [CommentAttribute("IP destination address")]
    IPDA = 0x4,

    /// <summary>
    /// IP SA
    /// </summary>
    [CommentAttribute("IP source address")]
    IPSA = 0x8,

    /// <summary>
    /// Logical link ID
    /// </summary>
    [CommentAttribute("Logical link ID")]
    LogicalLink = 0x10
}
