namespace VelvaLin.Igmp;


/// <summary>
/// IGMP leave forwarding behaviors
/// </summary>
[CommentAttribute("IGMP leave forwarding behaviors")]
public enum TkOnuIgmpUnknownLeaveForwarding : byte
{
    /// <summary>
    /// Standard
    /// </summary>
    [CommentAttribute("Drop leaves with unknown group address")]
    Standard = 0x0,

    /// <summary>
    /// null
    /// </summary>
    [CommentAttribute("Forward leaves with null group address (0.0.0.0)")]
    Null = 0x1,

    /// <summary>
    /// any
    /// </summary>
    [CommentAttribute("Forward leaves with any group address")]
    Any = 0x2
}
