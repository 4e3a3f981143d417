namespace VelvaLin.Igmp;


/// <summary>
/// ONU IGMP/MLD Modes
/// </summary>
[CommentAttribute("ONU IGMP/MLD Modes")]
public enum TkOnuIgmpMldMode : byte
{
    /// <summary>
    /// IGMP for IPv4
    /// </summary>
    [CommentAttribute("IGMP v1 and v2 only")]
    IgmpV12 = 0x0,

    /// <summary>
    /// IGMP for IPv4
    /// </summary>
    [CommentAttribute("IGMP v3 only")]
    IgmpV3 = 0x1,

    /// <summary>
    /// IGMP for IPv4
    /// </summary>
    [CommentAttribute("IGMP v1/v2/v3 compatibility mode (unimplemented)")]
    IgmpV123 = 0x2,

    /// <summary>
    /// IGMP and snooping MLD
    /// </summary>
    [CommentAttribute("IGMP v1/v2/v3 and MLD v1/v2 compatability mode")]
    IgmpV3MldCoexistence = 0x3,

    /// <summary>
    /// IGMP for IPv6
    /// </summary>
    [CommentAttribute("MLD v1 only (unimplemented)")]
    MldV1 = 0x4,

    /// <summary>
    /// IGMP for IPv6
    /// </summary>
    [CommentAttribute("MLD v2 only (unimplemented)")]
    MldV2 = 0x5,

    /// <summary>
    /// IGMP for IPv6
    /// </summary>
    [CommentAttribute("MLD v1/v2 compatibility mode")]
    MldV12 = 0x6,

    /// <summary>
    /// Not snooping
    /// </summary>
    [CommentAttribute("Snooping disabled (legacy mode IGMP can still be enabled)")]
    Disabled = 0x7,

    /// <summary>
    /// Not provisioned
    /// </summary>
    [CommentAttribute("Snooping disabled -- this is the default mode and cannot be sent on a set")]
    Unprovisioned = 0xFF
}
