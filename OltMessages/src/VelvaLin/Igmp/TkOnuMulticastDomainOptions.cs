namespace VelvaLin.Igmp;

using System;
using System.Linq;

/// <summary>
/// Options pertaining to multicast domains
/// </summary>
[CommentAttribute("Options pertaining to multicast domains")]
[FlagsAttribute]
public enum TkOnuMulticastDomainOptions : ushort
{
    /// <summary>
    /// Disable auto-forwarding down
    /// </summary>
    [CommentAttribute("Disable auto IGMP/MLD forwarding to CPU downstream (non-Switch ONUs only)")]
    DisableAutoForwardingDown = 0x1,

    /// <summary>
    /// Disable auto forwarding up
    /// </summary>
    [CommentAttribute("Disable auto IGMP/MLD forwarding to CPU upstream (non-Switch ONUs only)")]
    DisableAutoForwardingUp = 0x2,

    /// <summary>
    /// Unblock IGMP/MLD upstream
    /// </summary>
    [CommentAttribute("Unblock upstream IGMP/MLD from port even if it has already joined the provisioned maximum number of groups (groups are not joined on the ONU when the maximum number of groups are joined)")]
    UnblockEvenIfMaxGroups = 0x4,

    /// <summary>
    /// Proxy IGMP/MLD Join
    /// </summary>
    [CommentAttribute("Proxy IGMP/MLD Join (unimplemented)")]
    ProxyJoin = 0x8,

    /// <summary>
    /// Proxy IGMP/MLD leave
    /// </summary>
    [CommentAttribute("Proxy IGMP/MLD Leave")]
    ProxyLeave = 0x10
}
