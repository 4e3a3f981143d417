namespace VelvaLin.Developer;

using System;

/// <summary>
/// Options for ONU holdover
/// </summary>
[FlagsAttribute]
[CommentAttribute("Options for ONU holdover")]
public enum HoldoverFlags : byte
{
    /// <summary>
    /// No flags
    /// </summary>
    [CommentAttribute("No flags, what does this mean")]
    NoFlags = 0x0,

    /// <summary>
    /// Flush fifo
    /// </summary>
    [CommentAttribute("Flush data, grant, and report FIFO at LOS")]
    FlushOnly = 0x1,

    /// <summary>
    /// Ok to switch olts
    /// </summary>
    [CommentAttribute("The OLT may change, this is OK, don't sync")]
    OltSwitch = 0x2,

    /// <summary>
    /// Quick oam completion
    /// </summary>
    [CommentAttribute("Force remote satisfied in OAM discovery")]
    QuickRemote = 0x4
}
