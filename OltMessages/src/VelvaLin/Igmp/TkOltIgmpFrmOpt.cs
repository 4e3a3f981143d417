namespace VelvaLin.Igmp;

using System;

/// <summary>
/// IGMP frame options
/// </summary>
[FlagsAttribute]
[CommentAttribute("IGMP frame options")]
public enum TkOltIgmpFrmOpt : byte
{
    /// <summary>
    /// No options
    /// </summary>
    [CommentAttribute("No options set")]
    None = 0x0,

    /// <summary>
    /// Drops the frame and does not proccess it
    /// </summary>
    [CommentAttribute("Do not let the IGMP proxy proccess the frame")]
    DoNotProcessFrame = 0x1,

    /// <summary>
    /// Forwards the frame only if the frame's
    /// multicast address is being forwarded
    /// </summary>
    [CommentAttribute("Forward if the multicast address is being forwarded")]
    FwdIfJoined = 0x2,

    /// <summary>
    /// Forwards the frame only if the frame's
    /// multicast address is not being forwarded
    /// </summary>
    [CommentAttribute("Forward if the multicast address is not being forwarded")]
    FwdIfNotJoined = 0x4
}
