namespace VelvaLin.Igmp;


/// <summary>
/// Modes in which an IGMP group can be joined
/// </summary>
[CommentAttribute("Modes in which an IGMP group can be joined")]
public enum TkMulticastGroupJoinState : byte
{
    /// <summary>
    /// Stateless (no-join state)
    /// </summary>
    [CommentAttribute("Stateless -- no join state")]
    Stateless = 0x0,

    /// <summary>
    /// Pinned (persistant groups)
    /// </summary>
    [CommentAttribute("Pinned -- persistant IGMP group")]
    Pinned = 0x1,

    /// <summary>
    /// Reserved
    /// </summary>
    [CommentAttribute("Reserved -- do not use")]
    Reserved = 0x2,

    /// <summary>
    /// Normal groups
    /// </summary>
    [CommentAttribute("Normal -- normal IGMP group")]
    Normal = 0x3
}
