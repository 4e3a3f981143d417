/*
 * Enumerations for ONU bridging, multicast snooping, port VLAN and rate settings, rule actions and
 * operators, PPPoE and layer-3 snooping modes, and statistics groups. Nothing here runs; each enum
 * fixes an underlying width (byte, ushort, uint or int) and names values within it. Those marked
 * [Flags] are bit sets combined with | and tested with &, the rest are single codes. Some share
 * names with the Olt-prefixed enums but not always their numbers.
 */
using System;

namespace OltMessages
{
    public enum OnuActionsForUnknownGroups : byte
    {
        Discard = 0,
        Ignore = 1,
    }

    public enum OnuBridgingForwardingMode : byte
    {
        Forward = 0,
        DropUntilLearned = 1,
    }

    public enum OnuBridgingUnknownMac : byte
    {
        DropUnknown = 0,
        FloodUnknown = 1,
    }

    public enum OnuBurstTolerance : byte
    {
        DisableBurstTolerance = 0,
        EnableBurstTolerance = 1,
    }

    /// <summary>
    /// No member is 0, so an empty set is an unnamed value that prints as "0"; test each ability
    /// with (value &amp; bit) != 0, since several bits may be set together.
    /// </summary>
    [Flags]
    public enum OnuFastLeaveAbility : byte
    {
        IgmpSnoopingNonFastLeave = 1,
        IgmpSnoopingFastLeave = 2,
        TelbezoControlledNonFastLeave = 4,
        TelbezoControlledFastLeave = 8,
        MldSnoopingNonFastLeave = 16,
        MldSnoopingFastLeave = 32,
    }

    /// <summary>
    /// Numbering starts at 1, so default(OnuFastLeaveState) is 0, which is neither Disabled nor
    /// Enabled; an unassigned field of this type holds that unnamed value.
    /// </summary>
    public enum OnuFastLeaveState : byte
    {
        Disabled = 1,
        Enabled = 2,
    }

    /// <summary>
    /// Values 7 through 10 are skipped between IpProtocal and L3ProtocolType.
    /// </summary>
    public enum OnuFieldSelect : byte
    {
        Da = 0,
        Sa = 1,
        Llid = 2,
        EtherType = 3,
        Vlan = 4,
        UserFs = 5,
        IpProtocal = 6,
        L3ProtocolType = 11,
        IpDaLowerHalf = 12,
        Ipv6DaUpperHalf = 13,
        IpSaLowerHalf = 14,
        Ipv6SaUpperHalf = 15,
    }

    [Flags]
    public enum OnuForwardingQualifer : ushort
    {
        None = 0,
        L2Da = 1,
        Vid = 2,
        IpDa = 4,
        IpSa = 8,
        LogicalLink = 16,
    }

    [Flags]
    public enum OnuGlobalSnoopingOptions : ushort
    {
        None = 0,
        DiscardUnknown = 1,
        AllowNullLeaves = 2,
        AllowAllLeaves = 4,
    }

    /// <summary>
    /// Bit names here are one-based: Port1 is bit 0 (1) and Port8 is bit 7 (128), whereas
    /// PortBitmap and OnuPortBitmap start at Port0/P0 = 1. So OnuIgmpGroupBitmap.Port3 is 4 while
    /// PortBitmap.Port3 is 8.
    /// </summary>
    [Flags]
    public enum OnuIgmpGroupBitmap : byte
    {
        None = 0,
        Port1 = 1,
        Port2 = 2,
        Port3 = 4,
        Port4 = 8,
        Port5 = 16,
        Port6 = 32,
        Port7 = 64,
        Port8 = 128,
    }

    public enum OnuIgmpLeaveForwardingMode : byte
    {
        MulticastOnly = 0,
        ForwardNull = 1,
        ForwardAny = 2,
    }

    public enum OnuIgmpUnmanagedGroups : byte
    {
        Discard = 0,
        ForwardUnchanged = 1,
    }

    /// <summary>
    /// Values are neither ordered nor consecutive (8, 4, 6); a range check from 4 to 8 would also
    /// admit the unnamed 5 and 7.
    /// </summary>
    public enum OnuIpmcDestination : byte
    {
        MacDa = 8,
        Ipv4Da = 4,
        Ipv6Da = 6,
    }

    [Flags]
    public enum OnuIpmcForwardingQualifer : byte
    {
        None = 0,
        L2Da = 1,
        Vid = 2,
        IpDa = 4,
        IpSa = 8,
        LogicalLink = 16,
    }

    public enum OnuIpmcGroupOptions : byte
    {
        Stateless = 0,
        Pinned = 1,
        Reserved = 2,
        Normal = 3,
    }

    public enum OnuLocalSwitching : byte
    {
        DisableLocalSwitching = 0,
        EnableLocalSwitching = 1,
    }

    [Flags]
    public enum OnuMulticastDomainOptions : ushort
    {
        None = 0,
        DoNotProcessDownstream = 1,
        DoNotProcessUpstream = 2,
        UnblockWhenGroupMaxReached = 4,
        ProxyJoin = 8,
        ProxyLeave = 16,
    }

    /// <summary>
    /// The underlying type is uint but only the low 16 bits have names; a value with a higher bit
    /// set still casts through unchanged, and ToString then gives the plain number because the bits
    /// cannot all be named.
    /// </summary>
    [Flags]
    public enum OnuPortBitmap : uint
    {
        None = 0u,
        P0 = 1u,
        P1 = 2u,
        P2 = 4u,
        P3 = 8u,
        P4 = 16u,
        P5 = 32u,
        P6 = 64u,
        P7 = 128u,
        P8 = 256u,
        P9 = 512u,
        P10 = 1024u,
        P11 = 2048u,
        P12 = 4096u,
        P13 = 8192u,
        P14 = 16384u,
        P15 = 32768u,
    }

    public enum OnuPortPriorityType : byte
    {
        Cos = 0,
        Tos = 1,
        DiffServ = 2,
    }

    public enum OnuPortRateUnits : byte
    {
        Kbps = 0,
        FramesPerSecond = 1,
    }

    public enum OnuPortSchedulingAlgorithm : byte
    {
        WeightedFair = 0,
        StrictPriority = 1,
    }

    [Flags]
    public enum OnuPortTrafficTypes : byte
    {
        None = 0,
        Broadcast = 1,
        Multicast = 2,
        Reserved8021d = 4,
        Unicast = 8,
        FloodedUnicast = 16,
    }

    public enum OnuPortVlanEgressOpt : byte
    {
        AllowAll = 0,
        Reserved = 1,
        EgressIfUntaggedOrUnknown = 2,
        ForwardTaggedMembers = 3,
    }

    public enum OnuPortVlanFowardingOptions : byte
    {
        AllowAll = 0,
        ForwardVidUntagUnknown = 1,
        ForwardvidDiscardUnknown = 2,
        ForwardTaggedMembers = 3,
    }

    public enum OnuPortVlanIngressOpt : byte
    {
        AllowAll = 0,
        ForwardVidUntagUnknown = 1,
        ForwardvidDiscardUnknown = 2,
        ForwardTaggedMembers = 3,
    }

    [Flags]
    public enum OnuPortVlanOptions : ushort
    {
        None = 0,
        ForcePortDefaultVid = 1,
        ForcePortDefaultCos = 2,
        EnableCosForIp = 4,
    }

    public enum OnuPortVlanTagMod : byte
    {
        PassUnmodified = 0,
        AddVlanTag = 1,
        RemoveVlanTag = 2,
        StackVlanTag = 3,
    }

    public enum OnuPortVlanVlanMod : byte
    {
        PassUnmodified = 0,
        AddVlanTag = 1,
        RemoveVlanTag = 2,
        ReplaceVlanTag = 3,
        StackVlanTag = 4,
    }

    [Flags]
    public enum OnuRulesFlags : byte
    {
        None = 0,
        Volatile = 1,
    }

    [Flags]
    public enum OnuRulesMessageFlags : byte
    {
        None = 0,
        ResumeTraffic = 1,
        StopTraffic = 2,
        EraseRules = 4,
    }

    /// <summary>
    /// Enabled is listed first, but the values are 1 and 0, so Disabled is the default value;
    /// ReportAlarmControl follows the same layout.
    /// </summary>
    public enum OnuSnoopingFastLeave : byte
    {
        Enabled = 1,
        Disabled = 0,
    }

    public enum OnuSnoopingMode : byte
    {
        IgmpV1V2 = 0,
        IgmpV3 = 1,
        IgmpV1V2V3 = 2,
        IgmpMld = 3,
        MldV1 = 4,
        MldV2 = 5,
        MldV1V2 = 6,
        Disabled = 7,
    }

    public enum PassThroughWay : byte
    {
        PtHwDrop = 0,
        PtHwFwd = 1,
        PtSwDrop = 2,
        PtSwFwd = 3,
    }

    public enum PayloadTypes : byte
    {
        Incrementing = 0,
        Random = 1,
        AllOnes = 2,
        AllZeroes = 3,
    }

    [Flags]
    public enum PortBitmap : ushort
    {
        None = 0,
        Port0 = 1,
        Port1 = 2,
        Port2 = 4,
        Port3 = 8,
        Port4 = 16,
        Port5 = 32,
        Port6 = 64,
        Port7 = 128,
        Port8 = 256,
        Port9 = 512,
        Port10 = 1024,
        Port11 = 2048,
        Port12 = 4096,
        Port13 = 8192,
        Port14 = 16384,
        Port15 = 32768,
    }

    /// <summary>
    /// Bits 256 through 16384 have no names; Gbps2 takes the top bit (32768) rather than the next
    /// free one, so a mask built from the other speed bits leaves it out.
    /// </summary>
    [Flags]
    public enum PortCapabilities : ushort
    {
        None = 0,
        HalfDuplex = 1,
        FullDuplex = 2,
        Mbps10 = 4,
        Mbps100 = 8,
        Mpbs1000 = 16,
        Gbps10 = 32,
        FlowControl = 64,
        AutoMdiMdiX = 128,
        Gbps2 = 32768,
    }

    /// <summary>
    /// The low three bits line up with PppoeParamsMode (snooping at 1, PADT to server at 2, PADT to
    /// client at 4); PppoePlus at 8 has no counterpart there.
    /// </summary>
    [Flags]
    public enum PppoeMode : ushort
    {
        None = 0,
        PppoeSnooping = 1,
        SendPadtToServerOnTimeout = 2,
        SendPadtToClientOnTimeout = 4,
        PppoePlus = 8,
    }

    [Flags]
    public enum PppoeParamsMode : ushort
    {
        None = 0,
        SnoopingEnable = 1,
        SendPadtToServerOnTimeout = 2,
        SendPadtToClientOnTimeout = 4,
    }

    public enum PppoePlusTagType : ushort
    {
        VendorSpecific = 261,
        RelaySessionId = 272,
    }

    public enum PriVlanNonTos : byte
    {
        DropNonTos = 0,
        TxNonTos = 1,
    }

    public enum PriVlanSelector : byte
    {
        Cos = 0,
        Tos = 1,
    }

    public enum PriorityModeA : ushort
    {
        IpTos = 5445,
    }

    public enum PriorityModeB : ushort
    {
        Cos = 5955,
    }

    public enum QueueType : int
    {
        Link = 0,
        Port = 1,
    }

    public enum ReportAlarmControl : byte
    {
        Enabled = 1,
        Disabled = 0,
    }

    public enum RstpBridgeMode : byte
    {
        Disabled = 0,
        Passthrough = 1,
        Enabled = 2,
    }

    [Flags]
    public enum RstpPortState : byte
    {
        None = 0,
        Disabled = 1,
        Blocking = 2,
        Listening = 4,
        Learning = 8,
        Fowarding = 16,
        Broken = 32,
    }

    /// <summary>
    /// Codes span 0 to 31 and so fit in five bits. From SetDestination (2) to CopyFieldToVid (13),
    /// each Forward variant is the same code plus 16, that is with bit 4 set: SetCos 6 becomes
    /// SetCosForward 22, CopyFieldToVid 13 becomes CopyFieldToVidForward 29. Discard (14) has no
    /// such partner; 30 is Reserved4, and ForwardClearDiscard sits at 16.
    /// </summary>
    public enum RuleAction : byte
    {
        ForwardUnaffected = 0,
        Reserved1 = 1,
        SetDestination = 2,
        AddVlanTag = 3,
        DeleteVlanTag = 4,
        SetVidAddVlanTag = 5,
        SetCos = 6,
        DeleteTagAddTag = 7,
        DeleteTagAddTagSetVid = 8,
        ClearAddTag = 9,
        ClearDelTag = 10,
        ClearDelTagAndAddTag = 11,
        CopyFieldToCos = 12,
        CopyFieldToVid = 13,
        Discard = 14,
        Reserved2 = 15,
        ForwardClearDiscard = 16,
        Reserved3 = 17,
        SetDestinationForward = 18,
        AddTagForward = 19,
        DeleteTagForward = 20,
        SetVidAddTagForward = 21,
        SetCosForward = 22,
        DeleteTagAddTagReplaceTagForward = 23,
        DeleteTagAddTagSetVidForward = 24,
        ClearAddTagForward = 25,
        ClearDelTagForward = 26,
        ClearDelTagAndAddTagForward = 27,
        CopyFieldToCosForward = 28,
        CopyFieldToVidForward = 29,
        Reserved4 = 30,
        Reserved5 = 31,
    }

    /// <summary>
    /// No [Flags] attribute despite the bit names, and Volatile shares 1 with bit0, so ToString of
    /// 1 may give either name and a combination such as 3 prints as "3". The underlying type is
    /// int, not byte as in OnuRulesFlags.
    /// </summary>
    public enum RuleFlags : int
    {
        bit0 = 1,
        bit1 = 2,
        bit2 = 4,
        bit3 = 8,
        bit4 = 16,
        bit5 = 32,
        Volatile = 1,
    }

    public enum RuleOperator : byte
    {
        NeverMatch = 0,
        FieldEqualToValue = 1,
        FieldNotEqualToValue = 2,
        FieldLessThanOrEqualToValue = 3,
        FieldGreaterThanOrEqualToValue = 4,
        ExistsTrueIfFieldExistsValueIgnored = 5,
        NotExitsTrueIfFieldDoesNotExistValueIgnored = 6,
        AlwaysMatch = 7,
    }

    /// <summary>
    /// Each of the 16 bits of the ushort has its own name, from DhcpSnoopingEnable (1) to
    /// ValidateUdpChecksums (32768), so there is no unused single bit for another mode.
    /// </summary>
    [Flags]
    public enum SharedLayer3Modes : ushort
    {
        Off = 0,
        DhcpSnoopingEnable = 1,
        DhcpIpMacAddressLearningEnabled = 2,
        DhcpRelayAgent = 4,
        DhcpRelayAgentSetGiaddr = 8,
        InsertOption82ForUnicastDhcpRequestsAlso = 16,
        TrustOtherDhcpRelayAgents = 32,
        ArpSnoopingEnableOnly = 64,
        ArpProxy = 128,
        RarpSnoopingEnable = 256,
        RarpProxy = 512,
        DisableUpstreamArpRequestValidation = 1024,
        DisableDownstreamArpReplyValidation = 2048,
        DisableUpstreamArpReplyValidation = 4096,
        ExcludeUdpMulticastIpFragments = 8192,
        ValidateIpCheckSums = 16384,
        ValidateUdpChecksums = 32768,
        /// <summary>
        /// Dhcp and ArpSnoopingEnable are preset combinations, not single bits: 3 is
        /// DhcpSnoopingEnable | DhcpIpMacAddressLearningEnabled, and 66 is ArpSnoopingEnableOnly
        /// (64) | DhcpIpMacAddressLearningEnabled (2). HasFlag with a preset is true only when
        /// every one of its bits is set, while value &amp; preset is nonzero when any one is.
        /// </summary>
        Dhcp = 3,
        ArpSnoopingEnable = 66,
    }

    [Flags]
    public enum SlaDbaFlags : byte
    {
        None = 0,
        ForceReport = 1,
        NoOamUplift = 2,
    }

    /// <summary>
    /// Not marked [Flags] though both values are distinct bits; their combination 3 and the default
    /// 0 have no name.
    /// </summary>
    public enum SnoopingOptions : int
    {
        DisableDownstream = 1,
        DisableUpstream = 2,
    }

    /// <summary>
    /// Only 1, 5 and 6 are named; the default 0 and the values 2 to 4 are not.
    /// </summary>
    public enum SsmMode : byte
    {
        Include = 1,
        AllowNewSources = 5,
        BlockOldSources = 6,
    }

    [Flags]
    public enum StatsFlags : byte
    {
        StatsFlagsNone = 0,
        StatsFlagsReset = 1,
        StatsFlagsNotSupported = 2,
        StatsFlagsNoZeroes = 4,
        StatsFlagsSilentAlarm = 8,
    }

    /// <summary>
    /// Groups are numbered consecutively from 10 to 30; the default 0 and every value below 10 have
    /// no name.
    /// </summary>
    public enum StatsGrp : ushort
    {
        EponLifRx = 10,
        EponLifTx = 11,
        EponMacRx = 12,
        EponMacTx = 13,
        NniRx = 14,
        NniTx = 15,
        OltLinkRx = 16,
        OltLinkTx = 17,
        UniRx = 18,
        UniTx = 19,
        OnuEponRx = 20,
        OnuEponTx = 21,
        OnuLinkRx = 22,
        OnuLinkTx = 23,
        OnuQueue = 24,
        OltQueue = 25,
        IgmpGlobal = 26,
        IgmpDomain = 27,
        Dos = 28,
        AppCapture = 29,
        Lue = 30,
    }
}
