/*
 * 64-bit mask of transceiver compatibility bits, combined with bitwise OR and tested by masking,
 * e.g. Eth1000BaseLX|FiberDistanceLong = 0x210000000. The Byte comments group the members, but the
 * actual bit positions of the groups are 0–7, 8–15, 17–31, 32–39, 40–55 and 56–62.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum LaserInfoCompatibility : ulong
    {
        // Byte 0
        None = 0,
        /// <summary>
        /// Byte 0 uses only bits 0, 2, 4, 6 and 7; bits 1, 3 and 5 have no member.
        /// </summary>
        FiberSpeed100MB = 0x0000000000000001,
        FiberSpeed200MB = 0x0000000000000004,
        FiberSpeed400MB = 0x0000000000000010,
        FiberSpeed800MB = 0x0000000000000040,
        FiberSpeed1200MB = 0x0000000000000080,

        // Byte 1
        TxMediaSingleMode = 0x0000000000000100,
        /// <summary>
        /// Bit 9 (0x200) has no member, so the TxMedia group goes from bit 8 straight to bit 10.
        /// </summary>
        TxMediaMultimodeM5 = 0x0000000000000400,
        TxMediaMiltimodeM6 = 0x0000000000000800,
        TxMediaVideoCoax = 0x0000000000001000,
        TxMediaMiniCoax = 0x0000000000002000,
        TxMediaTwistedPair = 0x0000000000004000,
        TxMediaTwinAxialPair = 0x0000000000008000,

        // Byte 2
        TxTechCopperFCBaseT = 0x0000000000020000,
        /// <summary>
        /// TxTechCopperFCBaseT above is bit 17; bit 16 has no member.
        /// </summary>
        TxTechCopperPassive = 0x0000000000040000,
        TxTechCopperActive = 0x0000000000080000,
        TxTechLongwaveLL = 0x0000000000100000,
        TxTechShortwaveWithOfc = 0x0000000000200000,
        TxTechShortwaveNoOfc = 0x0000000000400000,
        TxTechElectricalIntraEnclosure = 0x0000000000800000,
        TxTechElectricalInterEnclosure = 0x0000000001000000,
        TxTechLongwaveLC = 0x0000000002000000,
        TxTechShortwaveLinearRx = 0x0000000004000000,
        /// <summary>
        /// The FiberDistance members take bits 27 to 31 inside the Byte 2 group, so that group
        /// spans more than one byte.
        /// </summary>
        FiberDistanceMedium = 0x0000000008000000,
        FiberDistanceLong = 0x0000000010000000,
        FiberDistanceIntermediate = 0x0000000020000000,
        FiberDistanceShort = 0x0000000040000000,
        FiberDistanceVeryLong = 0x0000000080000000,

        // Byte 3
        Eth1000BaseSX = 0x0000000100000000,
        Eth1000BaseLX = 0x0000000200000000,
        Eth1000BaseCX = 0x0000000400000000,
        Eth1000BaseT = 0x0000000800000000,
        Eth100BaseLX = 0x0000001000000000,
        Eth100BaseFX = 0x0000002000000000,
        EthBaseBX10 = 0x0000004000000000,
        EthBasePX = 0x0000008000000000,

        // Byte 4
        SonetOC3Short = 0x0000010000000000,
        SonetOC3Intermediate = 0x0000020000000000,
        SonetOC3Long = 0x0000040000000000,
        /// <summary>
        /// Bit 43 (0x0000080000000000) has no member between SonetOC3Long and SonetOC12Short.
        /// </summary>
        SonetOC12Short = 0x0000100000000000,
        SonetOC12Intermediate = 0x0000200000000000,
        SonetOC12Long = 0x0000400000000000,
        /// <summary>
        /// Bit 47 is likewise skipped before the OC48 members.
        /// </summary>
        SonetOC48Short = 0x0001000000000000,
        SonetOC48Intermediate = 0x0002000000000000,
        SonetOC48Long = 0x0004000000000000,
        SonetReachSpecifierBit2 = 0x0008000000000000,
        SonetReachSpecifierBit1 = 0x0010000000000000,
        SonetOC192Short = 0x0020000000000000,
        EsconSmf = 0x0040000000000000,
        EsconMmf = 0x0080000000000000,

        // Byte 5
        Infiniband1XCopperPassive = 0x0100000000000000,
        Infiniband1XCopperActive = 0x0200000000000000,
        Infiniband1XLX = 0x0400000000000000,
        Infiniband1XSX = 0x0800000000000000,
        TenGBaseSR = 0x1000000000000000,
        TenGBaseLR = 0x2000000000000000,
        /// <summary>
        /// TenGBaseLrm is bit 62; bit 63, the top bit of the ulong, has no member.
        /// </summary>
        TenGBaseLrm = 0x4000000000000000
    }
}
