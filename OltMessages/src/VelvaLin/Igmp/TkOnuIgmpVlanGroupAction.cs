namespace VelvaLin.Igmp;


/// <summary>
/// What actions to take when no groupings are found on a received IGMP frame
/// </summary>
[CommentAttribute("Possible actions for unmanaged IGMP groups")]
public enum TkOnuIgmpVlanGroupAction : byte
{
    /// <summary>
    /// IGMP frame is dropped
    /// </summary>
    [CommentAttribute("Discard (block IPMC/IGMP)")]
    Discard = 0x0,

    /// <summary>
    /// Forward unchanged
    /// </summary>
    [CommentAttribute("Ignore (formward unchanged)")]
    Ignore = 0x1
}
