namespace VelvaLin.Domain;

using System;

/// <summary>
/// OLT domain flags
/// </summary>
[FlagsAttribute]
[CommentAttribute("OLT domain flags")]
public enum TkDomainFlags : ushort
{
    /// <summary>
    /// No flags
    /// </summary>
    [CommentAttribute("No flags set")]
    None = 0x0,

    /// <summary>
    /// unknown macs
    /// </summary>
    [CommentAttribute("Discard unknown MAC")]
    DiscardUnknownMac = 0x1,

    /// <summary>
    /// Dedicated
    /// </summary>
    [CommentAttribute("Dedicated domain")]
    Dedicated = 0x2
}
