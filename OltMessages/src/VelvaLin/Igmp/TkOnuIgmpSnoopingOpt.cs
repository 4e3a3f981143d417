namespace VelvaLin.Igmp;

using System;

/// <summary>
/// ONU IGMP snooping options
/// </summary>
[CommentAttribute("ONU IGMP snooping options")]
[FlagsAttribute]
public enum TkOnuIgmpSnoopingOpt : byte
{
    /// <summary>
    /// Disable downstream
    /// </summary>
    [CommentAttribute("Disable downstream forwarding")]
    DisableDnForwarding = 0x1,

    /// <summary>
    /// Disable upstream
    /// </summary>
    [CommentAttribute("Disable upstream forwarding")]
    DisableUpForwarding = 0x2
}
