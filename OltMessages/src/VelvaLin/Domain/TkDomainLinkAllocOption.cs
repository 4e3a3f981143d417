namespace VelvaLin.Domain;


/// <summary>
/// Different possible ways to allocate a link within a domain
/// </summary>
[CommentAttribute("Different possible ways to allocate a link within a domain")]
public enum TkDomainLinkAllocOption : ushort
{
    /// <summary>
    /// Use the same link as broadcast does
    /// </summary>
    [CommentAttribute("Use the broadcast link")]
    UseBroadcast = 0x0,

    /// <summary>
    /// Always allocate a new multicast link
    /// </summary>
    [CommentAttribute("Allocate a multicast link")]
    AllocMcast = 0xFFFF
}
