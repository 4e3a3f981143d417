namespace VelvaLin.Igmp;

using System;

/// <summary>
/// OLT IGMP options
/// </summary>
[CommentAttribute("OLT IGMP options")]
[FlagsAttribute]
public enum TkOltIgmpOptions : ushort
{
    /// <summary>
    /// No options
    /// </summary>
    [CommentAttribute("No options")]
    None = 0x0,

    /// <summary>
    /// Indicates whether or not to check Igmp checksum or recalculate.
    /// </summary>
    [CommentAttribute("Validate IGMP checksum")]
    CheckIgmpCheckSum = 0x1,

    /// <summary>
    /// Indicates whether or not to check Ip checksum or recalculate.
    /// </summary>
    [CommentAttribute("Validate IP checksum")]
    CheckIgmpIpCheckSum = 0x2,

    /// <summary>
    /// Lower bit determining the IGMP mode: 0-IGMPv1/2, 
    /// 1-IGMPv3, 2-IGMPv1/2/3 and 3-Disable IGMP.
    /// </summary>
    [CommentAttribute("Low-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)")]
    IgmpModeBit0 = 0x4,

    /// <summary>
    /// Upper bit determining the IGMP mode: 0-IGMPv1/2, 
    /// 1-IGMPv3, 2-IGMPv1/2/3 and 3-Disable IGMP.
    /// </summary>
    [CommentAttribute("High-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)")]
    IgmpModeBit1 = 0x8,

    /// <summary>
    /// Lower bit determining the MLD mode: 0-Disable, 
    /// 1-MLDv1, 2-MLDv2 and 3-MLDv1/2 MLD.
    /// </summary>
    [CommentAttribute("Low-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)")]
    MldModeBit0 = 0x10,

    /// <summary>
    /// Upper bit determining the MLD mode: 0-Disable, 
    /// 1-MLDv1, 2-MLDv2 and 3-MLDv1/2 MLD.
    /// </summary>
    [CommentAttribute("High-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)")]
    MldModeBit1 = 0x20
}
