/*
 * Describes a 64-bit capability mask for transceiver laser information to the message framework,
 * listing one named entry per supported interface. Each entry pairs an identifier, a spaced
 * display name, a description and a single-bit UInt64 value, so a raw mask can be split into its
 * set entries or built by OR-ing them together. The entries run in ascending bit order, grouped by
 * technology: Fiber Channel speed, media, transmitter technology and distance first, then
 * Ethernet, SONET, ESCON, Infiniband and 10G Ethernet. The class holds no state of its own, and
 * the entry list is rebuilt on each call to GetEntries.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LaserInfoCompatibilityDescriptor

    /// <summary>
    /// Binds the LaserInfoCompatibility enum to UInt64 as its underlying value type, so every entry
    /// value below is an unsigned 64-bit constant. Of the 64 bit positions, 56 carry an entry and
    /// eight have none: bits 1, 3, 5, 9, 16, 43, 47 and 63. Example: the mask 0x0000000100000001
    /// has bits 0 and 32 set, which are FiberSpeed100MB and Eth1000BaseSX. A mask with any of the
    /// eight empty bits set contains bits that no entry names. Because bit 63 is unused, every long
    /// literal below is positive.
    /// </summary>
    internal class LaserInfoCompatibilityDescriptor
        : EnumDescriptor<LaserInfoCompatibility, UInt64>
    {
        #region Constructors

        /// <summary>
        /// Passes the enum's identifier, display name, description, the OltLowLevel category and a
        /// true flag to the base descriptor. The constructor sets nothing else, and the class keeps
        /// no fields of its own. Whatever the flag controls is handled by the base class; here it
        /// is fixed to true, as it is for OltEponPortProtectionSwitchingFlagsDescriptor, while
        /// MpcpRegGateFlagDescriptor passes false.
        /// </summary>
        public LaserInfoCompatibilityDescriptor()
            : base("LaserInfoCompatibility", "Laser Info Compatibility", "Laser info: indicates which electronic or optical interfaces are supported by the transceiver", Categories.OltLowLevel, true)
        {
        }

        #endregion

        /// <summary>
        /// Builds and returns a fresh array on every call. A caller that changes the returned
        /// collection therefore cannot alter what later calls see, and each call allocates 56 new
        /// entry objects. Each value must stay a distinct single bit, because two entries sharing a
        /// bit could not be told apart within a mask. The entries are listed in ascending bit
        /// order, so a listing that enumerates them as returned shows related interfaces next to
        /// each other.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<UInt64>> GetEntries()
        {
            // To read the table as bit positions: 0x1 is bit 0, 0x4 is bit 2, 0x100 is bit 8,
            // 0x100000000 is bit 32, and 0x4000000000000000 is bit 62, the highest bit used. The
            // two SONET reach specifier entries sit at bits 51 and 52, between the OC-48 entries
            // at bits 48 to 50 and SonetOC192Short at bit 53. The (UInt64) casts are required
            // because C# has no implicit conversion from a long literal to ulong. A new entry
            // should take one of the unused bits listed on the class.
            return new EnumEntryDescriptor<UInt64>[]
                       {
                           new EnumEntryDescriptor<UInt64>("FiberSpeed100MB", "Fiber Speed100 M B", "Fiber Channel speed: 100 MBytes/sec", (UInt64) 0x0000000000000001L),
                           new EnumEntryDescriptor<UInt64>("FiberSpeed200MB", "Fiber Speed200 M B", "Fiber Channel speed: 200 MBytes/sec", (UInt64) 0x0000000000000004L),
                           new EnumEntryDescriptor<UInt64>("FiberSpeed400MB", "Fiber Speed400 M B", "Fiber Channel speed: 400 MBytes/sec", (UInt64) 0x0000000000000010L),
                           new EnumEntryDescriptor<UInt64>("FiberSpeed800MB", "Fiber Speed800 M B", "Fiber Channel speed: 800 MBytes/sec", (UInt64) 0x0000000000000040L),
                           new EnumEntryDescriptor<UInt64>("FiberSpeed1200MB", "Fiber Speed1200 M B", "Fiber Channel speed: 1200 MBytes/sec", (UInt64) 0x0000000000000080L),
                           new EnumEntryDescriptor<UInt64>("TxMediaSingleMode", "Tx Media Single Mode", "Fiber Channel trnasmission media: Single Mode (SM)", (UInt64) 0x0000000000000100L),
                           new EnumEntryDescriptor<UInt64>("TxMediaMultimodeM5", "Tx Media Multimode M5", "Fiber Channel trnasmission media: Multimode, 50um (M5)", (UInt64) 0x0000000000000400L),
                           new EnumEntryDescriptor<UInt64>("TxMediaMiltimodeM6", "Tx Media Miltimode M6", "Fiber Channel trnasmission media: Multimode, 62.5um (M6)", (UInt64) 0x0000000000000800L),
                           new EnumEntryDescriptor<UInt64>("TxMediaVideoCoax", "Tx Media Video Coax", "Fiber Channel trnasmission media: Video Coax (TV)", (UInt64) 0x0000000000001000L),
                           new EnumEntryDescriptor<UInt64>("TxMediaMiniCoax", "Tx Media Mini Coax", "Fiber Channel trnasmission media: Miniature Coax (MI)", (UInt64) 0x0000000000002000L),
                           new EnumEntryDescriptor<UInt64>("TxMediaTwistedPair", "Tx Media Twisted Pair", "Fiber Channel trnasmission media: Twisted Pair (TP)", (UInt64) 0x0000000000004000L),
                           new EnumEntryDescriptor<UInt64>("TxMediaTwinAxialPair", "Tx Media Twin Axial Pair", "Fiber Channel trnasmission media: Twin Axial Pair (TW)", (UInt64) 0x0000000000008000L),
                           new EnumEntryDescriptor<UInt64>("TxTechCopperFCBaseT", "Tx Tech Copper F C Base T", "Fiber Channel transmitter technology: Copper PC-BaseT", (UInt64) 0x0000000000020000L),
                           new EnumEntryDescriptor<UInt64>("TxTechCopperPassive", "Tx Tech Copper Passive", "Fiber Channel transmitter technology: Copper passive", (UInt64) 0x0000000000040000L),
                           new EnumEntryDescriptor<UInt64>("TxTechCopperActive", "Tx Tech Copper Active", "Fiber Channel transmitter technology: Copper active", (UInt64) 0x0000000000080000L),
                           new EnumEntryDescriptor<UInt64>("TxTechLongwaveLL", "Tx Tech Longwave L L", "Fiber Channel transmitter technology: Longwave laser (LL)", (UInt64) 0x0000000000100000L),
                           new EnumEntryDescriptor<UInt64>("TxTechShortwaveWithOfc", "Tx Tech Shortwave With Ofc", "Fiber Channel transmitter technology: Shortwave laser with OFC (SL)", (UInt64) 0x0000000000200000L),
                           new EnumEntryDescriptor<UInt64>("TxTechShortwaveNoOfc", "Tx Tech Shortwave No Ofc", "Fiber Channel transmitter technology: Shortwave laser w/o OFC (SN)", (UInt64) 0x0000000000400000L),
                           new EnumEntryDescriptor<UInt64>("TxTechElectricalIntraEnclosure", "Tx Tech Electrical Intra Enclosure", "Fiber Channel transmitter technology: Electrical intra-enclosure (EL)", (UInt64) 0x0000000000800000L),
                           new EnumEntryDescriptor<UInt64>("TxTechElectricalInterEnclosure", "Tx Tech Electrical Inter Enclosure", "Fiber Channel transmitter technology: Electrical inter-enclosure (EL)", (UInt64) 0x0000000001000000L),
                           new EnumEntryDescriptor<UInt64>("TxTechLongwaveLC", "Tx Tech Longwave L C", "Fiber Channel transmitter technology: Longwave laser (LC)", (UInt64) 0x0000000002000000L),
                           new EnumEntryDescriptor<UInt64>("TxTechShortwaveLinearRx", "Tx Tech Shortwave Linear Rx", "Fiber Channel transmitter technology: Shortwave laser, linear Rx (SA)", (UInt64) 0x0000000004000000L),
                           new EnumEntryDescriptor<UInt64>("FiberDistanceMedium", "Fiber Distance Medium", "Fiber Channel link length: medium distance (M)", (UInt64) 0x0000000008000000L),
                           new EnumEntryDescriptor<UInt64>("FiberDistanceLong", "Fiber Distance Long", "Fiber Channel link length: long distance (L)", (UInt64) 0x0000000010000000L),
                           new EnumEntryDescriptor<UInt64>("FiberDistanceIntermediate", "Fiber Distance Intermediate", "Fiber Channel link length: intermediate distance (I)", (UInt64) 0x0000000020000000L),
                           new EnumEntryDescriptor<UInt64>("FiberDistanceShort", "Fiber Distance Short", "Fiber Channel link length: short distance (S)", (UInt64) 0x0000000040000000L),
                           new EnumEntryDescriptor<UInt64>("FiberDistanceVeryLong", "Fiber Distance Very Long", "Fiber Channel link length: very long distance (V)", (UInt64) 0x0000000080000000L),
                           new EnumEntryDescriptor<UInt64>("Eth1000BaseSX", "Eth1000 Base S X", "Ethernet: 1000BASE-SX", (UInt64) 0x0000000100000000L),
                           new EnumEntryDescriptor<UInt64>("Eth1000BaseLX", "Eth1000 Base L X", "Ethernet: 1000BASE-LX", (UInt64) 0x0000000200000000L),
                           new EnumEntryDescriptor<UInt64>("Eth1000BaseCX", "Eth1000 Base C X", "Ethernet: 1000BASE-CX", (UInt64) 0x0000000400000000L),
                           new EnumEntryDescriptor<UInt64>("Eth1000BaseT", "Eth1000 Base T", "Ethernet: 1000BASE-T", (UInt64) 0x0000000800000000L),
                           new EnumEntryDescriptor<UInt64>("Eth100BaseLX", "Eth100 Base L X", "Ethernet: 100BASE-LX/LX10", (UInt64) 0x0000001000000000L),
                           new EnumEntryDescriptor<UInt64>("Eth100BaseFX", "Eth100 Base F X", "Ethernet: 100BASE-FX", (UInt64) 0x0000002000000000L),
                           new EnumEntryDescriptor<UInt64>("EthBaseBX10", "Eth Base B X10", "Ethernet: BASE-BX10", (UInt64) 0x0000004000000000L),
                           new EnumEntryDescriptor<UInt64>("EthBasePX", "Eth Base P X", "Ethernet: BASE-PX", (UInt64) 0x0000008000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC3Short", "Sonet O C3 Short", "SONET: OC-3, short reach", (UInt64) 0x0000010000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC3Intermediate", "Sonet O C3 Intermediate", "SONET: OC-3, single mode, intermediate reach", (UInt64) 0x0000020000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC3Long", "Sonet O C3 Long", "SONET: OC-3, single mode, long reach", (UInt64) 0x0000040000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC12Short", "Sonet O C12 Short", "SONET: OC-12, short reach", (UInt64) 0x0000100000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC12Intermediate", "Sonet O C12 Intermediate", "SONET: OC-12, single mode, intermediate reach", (UInt64) 0x0000200000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC12Long", "Sonet O C12 Long", "SONET: OC-12, single mode, long reach", (UInt64) 0x0000400000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC48Short", "Sonet O C48 Short", "SONET: OC-48, short reach", (UInt64) 0x0001000000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC48Intermediate", "Sonet O C48 Intermediate", "SONET: OC-48, intermediate reach", (UInt64) 0x0002000000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC48Long", "Sonet O C48 Long", "SONET: OC-48, long reach", (UInt64) 0x0004000000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetReachSpecifierBit2", "Sonet Reach Specifier Bit2", "SONET: reach speciefier bit 2", (UInt64) 0x0008000000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetReachSpecifierBit1", "Sonet Reach Specifier Bit1", "SONET: reach speciefier bit 1", (UInt64) 0x0010000000000000L),
                           new EnumEntryDescriptor<UInt64>("SonetOC192Short", "Sonet O C192 Short", "SONET: OC-192, short reach", (UInt64) 0x0020000000000000L),
                           new EnumEntryDescriptor<UInt64>("EsconSmf", "Escon Smf", "ESCON: ESCON SMF, 1310nm Laser", (UInt64) 0x0040000000000000L),
                           new EnumEntryDescriptor<UInt64>("EsconMmf", "Escon Mmf", "ESCON: ESCON MMF, 1310nm LED", (UInt64) 0x0080000000000000L),
                           new EnumEntryDescriptor<UInt64>("Infiniband1XCopperPassive", "Infiniband1 X Copper Passive", "Infiniband: 1X Copper Passive", (UInt64) 0x0100000000000000L),
                           new EnumEntryDescriptor<UInt64>("Infiniband1XCopperActive", "Infiniband1 X Copper Active", "Infiniband: 1X Copper Active", (UInt64) 0x0200000000000000L),
                           new EnumEntryDescriptor<UInt64>("Infiniband1XLX", "Infiniband1 X L X", "Infiniband: 1X LX", (UInt64) 0x0400000000000000L),
                           new EnumEntryDescriptor<UInt64>("Infiniband1XSX", "Infiniband1 X S X", "Infiniband: 1X SX", (UInt64) 0x0800000000000000L),
                           new EnumEntryDescriptor<UInt64>("TenGBaseSR", "Ten G Base S R", "10G Ethernet: 10G Base-SR", (UInt64) 0x1000000000000000L),
                           new EnumEntryDescriptor<UInt64>("TenGBaseLR", "Ten G Base L R", "10G Ethernet: 10G Base-LR", (UInt64) 0x2000000000000000L),
                           new EnumEntryDescriptor<UInt64>("TenGBaseLrm", "Ten G Base Lrm", "10G Ethernet: 10G Base-LRM", (UInt64) 0x4000000000000000L)
                       };
        }
    }

    #endregion
}
