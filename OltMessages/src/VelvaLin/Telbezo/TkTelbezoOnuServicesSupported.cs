namespace VelvaLin.Telbezo;

using System;

/// <summary>
/// Possible services to support for a TELBEZO ONU
/// </summary>
[FlagsAttribute]
[CommentAttribute("Possible services to support for a TELBEZO ONU")]
public enum TkTelbezoOnuServicesSupported : byte
{
    /// <summary>
    /// No services
    /// </summary>
    [CommentAttribute("No services (0)")]
    None = 0x0,

    /// <summary>
    /// Has gig
    /// </summary>
    [CommentAttribute("Has a gigabit ethernet port")]
    GePort = 0x1,

    /// <summary>
    /// Has fast
    /// </summary>
    [CommentAttribute("Has a fast ethernet port")]
    FePort = 0x2,

    /// <summary>
    /// Has VoIP
    /// </summary>
    [CommentAttribute("Has a voice-over-IP port")]
    Voip = 0x4,

    /// <summary>
    /// Has TDM
    /// </summary>
    [CommentAttribute("Has a TDM port")]
    Tdm = 0x8
}
