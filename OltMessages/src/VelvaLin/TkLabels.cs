using System;
using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// Possible types of OLT application labels
    /// </summary>
    [Comment("Possible types of OLT application labels")]
    public enum TkOltAppID : byte
    {
        /// <summary>
        /// OLT IGMP Proxy
        /// </summary>
        [Comment("OLT IGMP Proxy")]
        Igmp = 1,
        /// <summary>
        /// EAPOL
        /// </summary>
        [Comment("EAPOL frame forwarding to host")]
        Eapol = 2,
        /// <summary>
        /// OAM/ONU NMS
        /// </summary>
        [Comment("OAM to ONU protocol")]
        Oam = 3,
        /// <summary>
        /// DHCP Proxy
        /// </summary>
        [Comment("DHCP snooping/proxy")]
        Dhcp = 4,
        /// <summary>
        /// ARP Proxy
        /// </summary>
        [Comment("ARP snooping/proxy")]
        Arp = 5,
        /// <summary>
        /// PPPOE Proxy
        /// </summary>
        [Comment("PPPOE snooping/proxy")]
        Pppoe = 6,
        /// <summary>
        /// MPCP
        /// </summary>
        [Comment("MPCP protocol")]
        Mpcp = 7,
        /// <summary>
        /// Frame loop back
        /// </summary>
        [Comment("System loopback test")]
        Loopback = 8,
        /// <summary>
        /// Frame capture
        /// </summary>
        [Comment("Forward captured frames to host")]
        FrameForward = 9,
        /// <summary>
        /// Host management
        /// </summary>
        [Comment("Host interface over VLAN to NNI")]
        MgmtComm = 10,
        /// <summary>
        /// RSTP
        /// </summary>
        [Comment("RSTP")]
        Rstp = 11,
        /// <summary>
        /// NDP
        /// </summary>
        [Comment("NDP")]
        Ndp = 12,
        /// <summary>
        /// DHCP Version 6
        /// </summary>
        [Comment("DHCPv6")]
        DhcpV6 = 13,
        /// <summary>
        /// MPCP Reporting
        /// </summary>
        [Comment("MPCP reporting")]
        MpcpReport = 14,
        /// <summary>
        /// Data plane statistics for LNP/PON at ge3.  This only a pseudo-app name.
        /// </summary>
        [Comment("OLT LUE custom statistics")]
        LueStats = 15,
    }

    /// <summary>
    /// Labels that need a qualifier before and after
    /// </summary>
    [Comment("Keys to indicate which type of label a tagged label is")]
    public enum TkTaggedLabel : byte
    {
        /// <summary>
        /// Useful in application labels to indate no inner label
        /// </summary>
        [Comment("Useful in application labels to indate no inner label")]
        Empty = 0,
        /// <summary>
        /// ONU label
        /// </summary>
        [Comment("Specifies an ONU")]
        Onu = 1,
        /// <summary>
        /// ONU port label
        /// </summary>
        [Comment("Specifies an ONU port")]
        OnuPort = 2,
        /// <summary>
        /// ONU link label
        /// </summary>
        [Comment("Specifies an ONU logical link")]
        OnuLink = 3,
        /// <summary>
        /// ONU queue label
        /// </summary>
        [Comment("Specifies an ONU port queue")]
        OnuPortQueue = 4,
        /// <summary>
        /// OLT port label
        /// </summary>
        [Comment("Specifies an OLT port")]
        OltPort = 5,
        /// <summary>
        /// OLT PON port queue label
        /// </summary>
        [Comment("Specifies an OLT queue")]
        OltQueue = 6,
        /// <summary>
        /// OLT link label
        /// </summary>
        [Comment("Specifies an OLT logical link")]
        OltLink = 7,
        /// <summary>
        /// OLT label
        /// </summary>
        [Comment("Specifies an OLT")]
        Olt = 8,
        /// <summary>
        /// OLT application ID
        /// </summary>
        [Comment("Specifies OLT application-specific data")]
        OltApp = 9,
        /// <summary>
        /// OLT path label
        /// </summary>
        [Comment("Specifies an OLT path")]
        OltPath = 10,
        /// <summary>
        /// OLT domain label
        /// </summary>
        [Comment("Specifies an OLT domain")]
        OltDomain = 11,
        /// <summary>
        /// ONU logical link port queue label
        /// </summary>
        [Comment("Specifies an ONU logical link queue")]
        OnuLinkQueue = 12,
        /// <summary>
        /// OLT destination label
        /// </summary>
        [Comment("Specifies an OLT destination")]
        OltDest = 13,
        /// <summary>
        /// OLT LUE custom statistic ID label
        /// </summary>
        [Comment("Specifies a user-defined LUE statistic index")]
        LueStatID = 14,
    }

    /// <summary>
    /// Directions for traffic
    /// </summary>
    [Comment("Directions of traffic (transmitted by the NNI port is said to be upstream)")]
    public enum TkDirection : byte
    {
        /// <summary>
        /// Upstream
        /// </summary>
        [Comment("Upstream (toward a central office)")]
        Upstream = 0,
        /// <summary>
        /// Downstream
        /// </summary>
        [Comment("Downstream (toward a customer location)")]
        Downstream = 1
    }
}
