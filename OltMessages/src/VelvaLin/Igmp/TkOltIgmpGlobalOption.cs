namespace VelvaLin.Igmp;

using System;

/// <summary>
/// IGMP global options
/// </summary>
[FlagsAttribute]
[CommentAttribute("IGMP global options")]
public enum TkOltIgmpGlobalOption : ushort
{
    /// <summary>
    /// No options set
    /// </summary>
    [CommentAttribute("No options set")]
    None = 0x0,

    /// <summary>
    /// Indicates whether or not packets are forwarded 1st dest(0) or 2nd dest(1)
    /// </summary>
    [CommentAttribute("Whether or not packets are forwarded by Layer 3 Destination Address rather than Layer 2")]
    ForwardByL3DA = 0x1,

    /// <summary>
    /// Indicates whether or not packets are forwarded 1st source(0) or 2nd source(1)
    /// </summary>
    [CommentAttribute("Whether or not packets are forwarded by Layer 3 Source Address rather than Layer 2")]
    ForwardByL3SA = 0x2,

    /// <summary>
    /// Allow host copy to be forwarded non-provisioned VLANs
    /// </summary>
    [CommentAttribute("Allow the IGMP host copy feature to copy on non-provisioned VLANs")]
    HostCopyAll = 0x4
}
