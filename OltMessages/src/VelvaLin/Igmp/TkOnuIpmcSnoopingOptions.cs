namespace VelvaLin.Igmp;

using System;

/// <summary>
/// ONU multicast global snooping options
/// </summary>
[CommentAttribute("ONU multicast global snooping options")]
[FlagsAttribute]
public enum TkOnuIpmcSnoopingOptions : ushort
{
    /// <summary>
    /// Discard unknown domains
    /// </summary>
    [CommentAttribute("Discard messages on unknown domains")]
    DiscardOnUnknownDomain = 0x1,

    /// <summary>
    /// allow NULLs
    /// </summary>
    [CommentAttribute("Forward leaves with null group address")]
    AllowNullLeaves = 0x2,

    /// <summary>
    /// allow anys
    /// </summary>
    [CommentAttribute("Forward leaves with any group address")]
    AllowAllLeaves = 0x4
}
