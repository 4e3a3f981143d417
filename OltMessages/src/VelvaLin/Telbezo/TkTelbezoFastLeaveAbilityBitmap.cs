namespace VelvaLin.Telbezo;

using System;

/// <summary>
/// Possible behaviors for TELBEZO fast leave mode
/// </summary>
[FlagsAttribute]
[CommentAttribute("Possible behaviors for TELBEZO fast leave mode")]
public enum TkTelbezoFastLeaveAbilityBitmap : byte
{
    /// <summary>
    /// No behaviors
    /// </summary>
    [CommentAttribute("No behaviors set")]
    None = 0x0,

    /// <summary>
    /// Support non fast leave in Igmp snooping
    /// </summary>
    [CommentAttribute("Support Non-Fast-Leave when in IGMP snooping mode")]
    NonFastLeaveInSnooping = 0x1,

    /// <summary>
    /// Support fast leave in Igmp snooping
    /// </summary>
    [CommentAttribute("Support Fast-Leave when in IGMP snooping mode")]
    FastLeaveInSnooping = 0x2,

    /// <summary>
    /// Support non fast leave in TELBEZO controlled Igmp mode
    /// </summary>
    [CommentAttribute("Support Non-Fast-Leave when in TELBEZO Controlled IGMP mode")]
    NonFastLeaveInTelbezoControlled = 0x4,

    /// <summary>
    /// Support fast leave in TELBEZO controlled Igmp mode
    /// </summary>
    [CommentAttribute("Support Fast-Leave when in TELBEZO Controlled IGMP Mode")]
    FastLeaveInTelbezoControlled = 0x8
}
