namespace VelvaLin.Developer;

using System;

/// <summary>
/// Possible report modes for EPON ONUs
/// </summary>
[CommentAttribute("Possible report modes")]
[FlagsAttribute]
public enum TkEponReportModes : byte
{
    /// <summary>
    /// No capabilities
    /// </summary>
    [CommentAttribute("")]
    None = 0x0,

    /// <summary>
    /// Has Ixnedex extension
    /// </summary>
    [CommentAttribute("")]
    Ixnedex = 0x1,

    /// <summary>
    /// Has TELBEZO report
    /// </summary>
    [CommentAttribute("")]
    Telbezo = 0x2,

    /// <summary>
    /// Has NTT report extension
    /// </summary>
    [CommentAttribute("")]
    Ntt = 0x4,

    /// <summary>
    /// Support manual control
    /// </summary>
    [CommentAttribute("")]
    Manual = 0x8
}
