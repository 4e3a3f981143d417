/*
 * Defines the codes and bit sets that describe a pluggable optical transceiver. Module type,
 * extended type, connector, serial encoding, rate identifier and SFF-8472 compliance level are
 * single-value byte codes. Options, compatibility, enhanced options and diagnostic monitoring are
 * [Flags] sets that may hold several bits at once and are tested bit by bit. Bit positions are
 * fixed by the enum values, so changing a value changes how a raw number maps to a name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VelvaLin.OltLowLevel
{
    /// <summary>
    /// A byte outside 0 to 3 can still be cast to this type; it then has no name and ToString
    /// prints the number.
    /// </summary>
    [Comment("Laser info: type of transceiver")]
    public enum TkLaserInfoTransceiverType : byte
    {
        [Comment("Unknown or unsupported")]
        Unknown = 0,

        [Comment("GBIC")]
        Gbic = 1,

        [Comment("Module soldered to motherboard (ex. SFF)")]
        Sff = 2,

        [Comment("SFP")]
        Sfp = 3,
    }


    [Comment("Laser info: additional information about the transceiver")]
    public enum TkLaserInfoExtTransceiverType : byte
    {
        [Comment("GBIC definition not specified or not compliant with MOD_DEF")]
        NotSpecified = 0,

        [Comment("GBIC is compliant with MOD_DEF 1")]
        ModDef1 = 1,

        [Comment("GBIC is compliant with MOD_DEF 2")]
        ModDef2 = 2,
        
        [Comment("GBIC is compliant with MOD_DEF 3")]
        ModDef3 = 3,
        
        /// <summary>
        /// Value 4 breaks the MOD_DEF naming pattern: it marks a module defined only through the
        /// two-wire interface, not a MOD_DEF 4 level.
        /// </summary>
        [Comment("GBIC/SFP function is defined by two-wire interface only")]
        TwoWireOnly = 4,
        
        [Comment("GBIC is compliant with MOD_DEF 5")]
        ModDef5 = 5,
        
        [Comment("GBIC is compliant with MOD_DEF 6")]
        ModDef6 = 6,
        
        [Comment("GBIC is compliant with MOD_DEF 7")]
        ModDef7 = 7,
    }

    /// <summary>
    /// Bits 0x0800 and above, 0x0080, 0x0040 and 0x0001 are unnamed, and a value carrying any of
    /// them prints as a number from ToString.
    /// </summary>
    [Comment("Laser info: specifies the options implemented in the transceiver")]
    [Flags]
    public enum TkLaserInfoOptions : ushort
    {
        [Comment("None")]
        None = 0x0000,

        /// <summary>
        /// A cleared bit means an uncooled laser, so the absence of this flag is itself
        /// information.
        /// </summary>
        [Comment("Cooled transceiver declaration -- 0 implies a conventional uncooled laser")]
        CooledTransceiver = 0x0400,

        /// <summary>
        /// Cleared means Power Level 1 and set means Power Level 2.
        /// </summary>
        [Comment("Power level declaration -- 0 implies Power Level 1 requirements -- 1 implies Power Level 2")]
        PowerLevel2 = 0x0200,

        [Comment("Linear receiver output implemented")]
        LinearResceiverOutput = 0x0100,

        [Comment("RATE_SELECT functionality implemented")]
        RateSelectImplemented = 0x0020,

        [Comment("TX_DISABLE is implemented and disables the high-speed serial output")]
        TxDisableImplemented = 0x0010,

        [Comment("TX_FAULT signal implemented")]
        TxFaultImplemented = 0x0008,

        /// <summary>
        /// Inverted and standard loss of signal are separate bits: 0x0002 alone means standard
        /// polarity and 0x0004 alone means inverted.
        /// </summary>
        [Comment("Loss of Signal implemented, signal inverted from standard definition")]
        LoSImplementedInverted = 0x0004,

        [Comment("Loss of Signal implemented, signal as defined in SFP MSA")]
        LoSImplementedStandard = 0x0002,
    }

    /// <summary>
    /// The 64 bits are grouped by byte from the top: byte 7 holds 10G Ethernet and Infiniband, byte
    /// 6 ESCON and SONET, byte 5 SONET OC-12 and OC-3, byte 4 Ethernet, byte 3 Fiber Channel
    /// distance and the first transmitter-technology bits, byte 2 the rest of transmitter
    /// technology, byte 1 transmission media and byte 0 speed. For example, 1000BASE-LX with
    /// single-mode media is 0x0000000200000000 | 0x0000000000000100 = 0x0000000200000100.
    /// </summary>
    [Comment("Laser info: indicates which electronic or optical interfaces are supported by the transceiver")]
    [Flags]
    public enum TkLaserInfoCompatibility : ulong
    {
        [Comment("None")]
        None = 0x0000000000000000,

        /// <summary>
        /// The top bit, 0x8000000000000000, has no name.
        /// </summary>
        [Comment("10G Ethernet: 10G Base-LRM")]
        TenGBaseLrm = 0x4000000000000000,

        [Comment("10G Ethernet: 10G Base-LR")]
        TenGBaseLR = 0x2000000000000000,

        [Comment("10G Ethernet: 10G Base-SR")]
        TenGBaseSR = 0x1000000000000000,

        [Comment("Infiniband: 1X SX")]
        Infiniband1XSX = 0x0800000000000000,

        [Comment("Infiniband: 1X LX")]
        Infiniband1XLX = 0x0400000000000000,

        [Comment("Infiniband: 1X Copper Active")]
        Infiniband1XCopperActive = 0x0200000000000000,

        [Comment("Infiniband: 1X Copper Passive")]
        Infiniband1XCopperPassive = 0x0100000000000000,

        [Comment("ESCON: ESCON MMF, 1310nm LED")]
        EsconMmf = 0x0080000000000000,

        [Comment("ESCON: ESCON SMF, 1310nm Laser")]
        EsconSmf = 0x0040000000000000,

        [Comment("SONET: OC-192, short reach")]
        SonetOC192Short = 0x0020000000000000,

        [Comment("SONET: reach speciefier bit 1")]
        SonetReachSpecifierBit1 = 0x0010000000000000,

        [Comment("SONET: reach speciefier bit 2")]
        SonetReachSpecifierBit2 = 0x0008000000000000,

        [Comment("SONET: OC-48, long reach")]
        SonetOC48Long = 0x0004000000000000,

        [Comment("SONET: OC-48, intermediate reach")]
        SonetOC48Intermediate = 0x0002000000000000,

        [Comment("SONET: OC-48, short reach")]
        SonetOC48Short = 0x0001000000000000,

        /// <summary>
        /// Bits 0x0000800000000000 and 0x0000080000000000 are unnamed, so byte 5 uses only six of
        /// its eight bits.
        /// </summary>
        [Comment("SONET: OC-12, single mode, long reach")]
        SonetOC12Long = 0x0000400000000000,

        [Comment("SONET: OC-12, single mode, intermediate reach")]
        SonetOC12Intermediate = 0x0000200000000000,

        [Comment("SONET: OC-12, short reach")]
        SonetOC12Short = 0x0000100000000000,

        [Comment("SONET: OC-3, single mode, long reach")]
        SonetOC3Long = 0x0000040000000000,

        [Comment("SONET: OC-3, single mode, intermediate reach")]
        SonetOC3Intermediate = 0x0000020000000000,

        [Comment("SONET: OC-3, short reach")]
        SonetOC3Short = 0x0000010000000000,

        [Comment("Ethernet: BASE-PX")]
        EthBasePX = 0x0000008000000000,

        [Comment("Ethernet: BASE-BX10")]
        EthBaseBX10 = 0x0000004000000000,

        [Comment("Ethernet: 100BASE-FX")]
        Eth100BaseFX = 0x0000002000000000,

        [Comment("Ethernet: 100BASE-LX/LX10")]
        Eth100BaseLX = 0x0000001000000000,

        [Comment("Ethernet: 1000BASE-T")]
        Eth1000BaseT = 0x0000000800000000,

        [Comment("Ethernet: 1000BASE-CX")]
        Eth1000BaseCX = 0x0000000400000000,

        [Comment("Ethernet: 1000BASE-LX")]
        Eth1000BaseLX = 0x0000000200000000,

        [Comment("Ethernet: 1000BASE-SX")]
        Eth1000BaseSX = 0x0000000100000000,

        [Comment("Fiber Channel link length: very long distance (V)")]
        FiberDistanceVeryLong = 0x0000000080000000,

        [Comment("Fiber Channel link length: short distance (S)")]
        FiberDistanceShort = 0x0000000040000000,

        [Comment("Fiber Channel link length: intermediate distance (I)")]
        FiberDistanceIntermediate = 0x0000000020000000,

        [Comment("Fiber Channel link length: long distance (L)")]
        FiberDistanceLong = 0x0000000010000000,

        [Comment("Fiber Channel link length: medium distance (M)")]
        FiberDistanceMedium = 0x0000000008000000,

        [Comment("Fiber Channel transmitter technology: Shortwave laser, linear Rx (SA)")]
        TxTechShortwaveLinearRx = 0x0000000004000000,

        [Comment("Fiber Channel transmitter technology: Longwave laser (LC)")]
        TxTechLongwaveLC = 0x0000000002000000,

        [Comment("Fiber Channel transmitter technology: Electrical inter-enclosure (EL)")]
        TxTechElectricalInterEnclosure = 0x0000000001000000,

        [Comment("Fiber Channel transmitter technology: Electrical intra-enclosure (EL)")]
        TxTechElectricalIntraEnclosure = 0x0000000000800000,

        [Comment("Fiber Channel transmitter technology: Shortwave laser w/o OFC (SN)")]
        TxTechShortwaveNoOfc = 0x0000000000400000,

        [Comment("Fiber Channel transmitter technology: Shortwave laser with OFC (SL)")]
        TxTechShortwaveWithOfc = 0x0000000000200000,

        [Comment("Fiber Channel transmitter technology: Longwave laser (LL)")]
        TxTechLongwaveLL = 0x0000000000100000,

        [Comment("Fiber Channel transmitter technology: Copper active")]
        TxTechCopperActive = 0x0000000000080000,

        [Comment("Fiber Channel transmitter technology: Copper passive")]
        TxTechCopperPassive = 0x0000000000040000,

        /// <summary>
        /// Bit 0x0000000000010000, between the last transmitter-technology bit and the first media
        /// bit, is unnamed.
        /// </summary>
        [Comment("Fiber Channel transmitter technology: Copper PC-BaseT")]
        TxTechCopperFCBaseT = 0x0000000000020000,

        [Comment("Fiber Channel trnasmission media: Twin Axial Pair (TW)")]
        TxMediaTwinAxialPair = 0x0000000000008000,

        [Comment("Fiber Channel trnasmission media: Twisted Pair (TP)")]
        TxMediaTwistedPair = 0x0000000000004000,

        [Comment("Fiber Channel trnasmission media: Miniature Coax (MI)")]
        TxMediaMiniCoax = 0x0000000000002000,

        [Comment("Fiber Channel trnasmission media: Video Coax (TV)")]
        TxMediaVideoCoax = 0x0000000000001000,

        [Comment("Fiber Channel trnasmission media: Multimode, 62.5um (M6)")]
        TxMediaMiltimodeM6 = 0x0000000000000800,

        [Comment("Fiber Channel trnasmission media: Multimode, 50um (M5)")]
        TxMediaMultimodeM5 = 0x0000000000000400,

        /// <summary>
        /// Bit 0x0000000000000200, between the multimode 50um and single-mode bits, is unnamed.
        /// </summary>
        [Comment("Fiber Channel trnasmission media: Single Mode (SM)")]
        TxMediaSingleMode = 0x0000000000000100,

        /// <summary>
        /// In the low byte only 0x80, 0x40, 0x10, 0x04 and 0x01 are named; if 0x20, 0x08 or 0x02 is
        /// present, ToString prints a number.
        /// </summary>
        [Comment("Fiber Channel speed: 1200 MBytes/sec")]
        FiberSpeed1200MB = 0x0000000000000080,

        [Comment("Fiber Channel speed: 800 MBytes/sec")]
        FiberSpeed800MB = 0x0000000000000040,

        [Comment("Fiber Channel speed: 400 MBytes/sec")]
        FiberSpeed400MB = 0x0000000000000010,

        [Comment("Fiber Channel speed: 200 MBytes/sec")]
        FiberSpeed200MB = 0x0000000000000004,

        [Comment("Fiber Channel speed: 100 MBytes/sec")]
        FiberSpeed100MB = 0x0000000000000001,
    }

    /// <summary>
    /// Codes jump from 0x0C to 0x20, so 0x0D through 0x1F and anything above 0x22 match no name,
    /// though such bytes still cast to this type without error.
    /// </summary>
    [Comment("Laser info: indicates the optical or electrical cable connector provided as the media interface")]
    public enum TkLaserInfoConnector : byte
    {
        [Comment("Unknown or unspecified")]
        NotSpecified = 0x00,
        
        [Comment("SC")]
        SC = 0x01,

        [Comment("Fiber Channel Style 1 copper connector")]
        FiberChannelStyle1Copper = 0x02,

        [Comment("Fiber Channel Style 2 copper connector")]
        FiberChannelStyle2Copper = 0x03,

        [Comment("BNC")]
        Bnc = 0x04,

        [Comment("Fiber Channel coaxial headers")]
        FiberChannelCoaxHeaders = 0x05,

        [Comment("FiberJack")]
        FiberJack = 0x06,

        [Comment("LC")]
        LC = 0x07,

        [Comment("MT-RJ")]
        MTRJ = 0x08,

        [Comment("MU")]
        MU = 0x09,

        [Comment("SG")]
        SG = 0x0A,

        [Comment("Optical pigtail")]
        OpticalPigtail = 0x0B,

        [Comment("MPO Parallel Optic")]
        MpoParallelOptic = 0x0C,

        [Comment("HSSDC II")]
        HssdcII = 0x20,

        [Comment("Copper pigtail")]
        CopperPigtail = 0x21,

        [Comment("RJ45")]
        RJ45 = 0x22,
    }

    /// <summary>
    /// Bytes above 0x04 have no name here.
    /// </summary>
    [Comment("Laser info: optional industry standard definitions of Rate_Select or Application_Select behavior")]
    public enum TkLaserInfoRateIdentifier : byte
    {
        [Comment("Unspecified")]
        Unspecified = 0x00,

        [Comment("Reserved for SFF-8079 (4/2/1G Rate_Select & AS0/AS1)")]
        Sff8079 = 0x01,

        [Comment("Reserved for SFF-8431 (8/4/2G Rx Rate_Select only)")]
        Sff8431RxOnly = 0x02,

        [Comment("Reserved for SFF-8431 (8/4/2G Rx Independant Rx & Tx Rate_Select)")]
        Sff8431RxAndTx = 0x03,

        [Comment("Reserved for SFF-8431 (8/4/2G Tx Rate_Select only)")]
        Sff8431TxOnly = 0x04,
    }


    /// <summary>
    /// Seven codes, 0x00 to 0x06, where 0x00 means no encoding is stated.
    /// </summary>
    [Comment("Laser info: indicates the serial encoding mechanism that is the normal design target")]
    public enum TkLaserInfoSerialEncoding : byte
    {
        [Comment("Unspecified")]
        Unspecified = 0x00,

        [Comment("8B/10B")]
        Enc8B10B = 0x01,

        [Comment("4B/5B")]
        Enc4B5B = 0x02,

        [Comment("NRZ")]
        Nrz = 0x03,

        [Comment("Manchester")]
        Manchester = 0x04,

        [Comment("SONET Scrambled")]
        SonetScrambled = 0x05,

        [Comment("64B/66B")]
        Enc64B66B = 0x06,
    }


    /// <summary>
    /// These are single codes, not flags: a value of 3 means revision 10.2, not a combination of 1
    /// and 2.
    /// </summary>
    [Comment("Laser info: indicates which feature SFF-8472 set(s) are implemented in the receiver")]
    public enum TkLaserInfoSff8472Compliance : byte
    {
        [Comment("Digital diagnostic functionality not included or undefined")]
        Undefined = 0,

        [Comment("Includes functionality described in Rev 9.3 of SFF-8472")]
        Rev93 = 1,

        [Comment("Includes functionality described in Rev 9.5 of SFF-8472")]
        Rev95 = 2,

        [Comment("Includes functionality described in Rev 10.2 of SFF-8472")]
        Rev102 = 3,
    }

    /// <summary>
    /// Bit 0x01 is unnamed; the named bits run from 0x80 down to 0x02.
    /// </summary>
    [Comment("Laser info: optional digital diagnostic fatures implemented in the transceiver")]
    [Flags]
    public enum TkLaserInfoEnhancedOptions : byte
    {
        [Comment("None")]
        None = 0x00,

        [Comment("Optional alarm/warning flags implemented for all monitored quantities")]
        AlarmWarningFlags = 0x80,

        [Comment("Optional soft TX_DISABLE control and monitoring implemented")]
        SoftTxDisable = 0x40,

        [Comment("Optional soft TX_FAULT monitoring implemented")]
        SoftTxFault = 0x20,

        [Comment("Optional soft RX_LOS monitoring implemented")]
        SoftRxLoS = 0x10,

        [Comment("Optional soft RATE_SELECT control and monitoring implemented")]
        SoftRateSelect = 0x08,

        [Comment("Optional Application Select control implemented per SFF-8079")]
        AppSelect = 0x04,

        [Comment("Optional Rate Select control implemented per SFF-8431")]
        RateSelect = 0x02,
    }

    /// <summary>
    /// Bits 0x02 and 0x01 are unnamed.
    /// </summary>
    [Comment("Laser info: type of diagnostic monitoring equipment")]
    [Flags]
    public enum TkLaserInfoDiagMonitoringType : byte
    {
        [Comment("None")]
        None = 0x00,

        [Comment("Reserved for legacy diagnostic implementations")]
        LegacyDiag = 0x80,

        [Comment("Digital diagnostic monitoring implemented")]
        DigitalDiagMonitoringImplemented = 0x40,

        /// <summary>
        /// Internal and external calibration are separate bits, and the type does not stop both, or
        /// neither, from being set.
        /// </summary>
        [Comment("Internally calibrated")]
        InternallyCalibrated = 0x20,

        [Comment("Externally calibrated")]
        ExternallyCalibrated = 0x10,

        /// <summary>
        /// This bit chooses a measuring method instead of enabling a feature: cleared means OMA and
        /// set means average power.
        /// </summary>
        [Comment("Received power measurement type (0 = OMA, 1 = average power)")]
        AveragePowerMeasurement = 0x08,

        [Comment("Address change required")]
        AddressChangeRequired = 0x04,
    }
}
