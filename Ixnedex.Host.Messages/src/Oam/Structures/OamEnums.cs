/*
 * Declares numeric code tables in the Oam.Structures namespace: operation codes, branch markers,
 * object types, alarm codes, rule actions and operators, forwarding qualifiers, and leaf attribute
 * and action identifiers. Each member has an explicit value, and each enum has a fixed underlying
 * width (byte, ushort or uint), so a raw integer of that width casts straight to the enum and
 * back. Two families sit side by side, the Tek* tables and the Var* tables. VarBranch takes its
 * values directly from TekBranch, and the Std* members of the Tek leaf tables carry the same
 * numbers as their Var* counterparts. In the [Flags] types each member is a single bit that
 * combines with bitwise OR; in the others each member is one value, and an unnamed number still
 * casts but has no name.
 */
using System;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Enumerations
    
    /// <summary>
    /// Opcodes run from 0x00 to 0x12 with no gap, 19 values in one byte. Any byte above 0x12 still
    /// casts to TekOpCode but matches no member.
    /// </summary>
    public enum TekOpCode : byte
    {
        Info = 0x00,
        GetRequest = 0x01,
        GetResponse = 0x02,
        SetRequest = 0x03,
        SetResponse = 0x04,
        MulticastRequest = 0x05,
        MulticastRegister = 0x06,
        MulticastRegisterResponse = 0x07,
        KeyExchange = 0x08,
        FileReadRequest = 0x09,
        FileWriteRequest = 0x0A,
        FileData = 0x0B,
        FileAck = 0x0C,
        I2cReadRequest = 0x0D,
        I2cReadResponse = 0x0E,
        I2cWriteRequest = 0x0F,
        I2cWriteResponse = 0x10,
        UnpackedAction = 0x11,
        LoopDetect = 0x12,
    }

    /// <summary>
    /// Branch markers are not contiguous (0x00, 0x03, 0x04, 0x06, 0x07, 0x09). VarBranch copies
    /// each value, so a cast keeps the name: (VarBranch)TekBranch.Attribute is VarBranch.Attribute,
    /// value 0x07.
    /// </summary>
    public enum TekBranch : byte
    {
        /// <summary>
        /// End is 0x00, the enum's default, so a zero-initialised TekBranch reads as End.
        /// </summary>
        End = 0x00,
        Object = 0x03,
        Package = 0x04,
        NameBinding = 0x06,
        Attribute = 0x07,
        Action = 0x09,
    }
   
    /// <summary>
    /// The four modes fill 0x00 to 0x03. VidCos is 0x03, which equals Vid | Cos numerically, but
    /// the type has no [Flags] attribute, so its ToString is the single name VidCos.
    /// </summary>
    public enum TekVlanDestinationMatchMode : byte
    {
        DA = 0x00,
        Vid = 0x01,
        Cos = 0x02,
        VidCos = 0x03,
    }
    
    /// <summary>
    /// DropUntagged (0x1) and StripVlanTag (0x2) can be set together as 0x3, which ToString renders
    /// as "DropUntagged, StripVlanTag". Test one bit with HasFlag or a mask, not ==.
    /// </summary>
    [Flags]
    public enum TekVlanDestinationFlags : byte
    {
        None = 0x0,
        DropUntagged = 0x1,
        StripVlanTag = 0x2,
    }
    
    /// <summary>
    /// Object types are two bytes wide. The values skip 0x0002 and jump from 0x0006 to 0x0082 and
    /// 0x0083. Unknown (0x0000) is what a default-initialised field holds.
    /// </summary>
    public enum TekObjectType : ushort
    {
        Unknown = 0x0000,
        LogicalLink  = 0x0001,
        PortObject = 0x0003,
        AllQueues = 0x0004,
        NetworkSidePon = 0x0005,
        UserSidePon = 0x0006,
        Bridge = 0x0082,
        BridgePort = 0x0083,
    }

    /// <summary>
    /// Alarm codes are scattered single bytes from 0x0B to 0x57 with no zero member.
    /// default(TekAlarmCode) is therefore 0, which matches none of these alarms.
    /// </summary>
    public enum TekAlarmCode : byte
    {
        LOS = 0x0B,
        LearningTableOverflow = 0x0F,
        OAMTimeout = 0x13,
        Loopback = 0x14,
        PortDisabled = 0x15,
        Power = 0x29,
        GPIODying = 0x2A,
        GPIOCritical = 0x3E,
        GPIO = 0x52,
        AuthUnavailable = 0x53,
        StatisticsAlarm = 0x56,
        FlashBusy = 0x57,
    }

    /// <summary>
    /// Contexts run 0x00 to 0x03, and Onu (0x00) is the default.
    /// </summary>
    public enum TekAlarmContext : byte
    {
        Onu = 0x00,
        Port = 0x01,
        Link = 0x02,
        Queue = 0x03,
    }
    
    /// <summary>
    /// FourSetsOnePri is 0x00 and therefore the default; the formats run to 0x02.
    /// </summary>
    public enum TekReportFormat : byte
    {
        FourSetsOnePri = 0x00,
        TwoSetsEightPri = 0x01,
        Ntt = 0x02,
    }

    /// <summary>
    /// Field selector for a traffic rule. There is a gap after IPProtocol (0x06), and TelbezoEthCos
    /// starts again at 0x0A. Values 0x07 to 0x09 have no name here.
    /// </summary>
    public enum TekOnuFieldSelect : byte
    {
        DA = 0x00,
        SA = 0x01,
        Llid = 0x02,
        EtherType = 0x03,
        Vlan = 0x04,
        UserFS = 0x05,
        IPProtocol = 0x06,
        TelbezoEthCos = 0x0A,
        L3ProtocolType = 0x0B,
    }

    public enum TekLearnTableMode : byte
    {
        Overflow = 0x00,
        Overwrite = 0x01,
    }


    /// <summary>
    /// Every value from 0x00 to 0x1F has a name, Reserved1 to Reserved5 included, so all actions
    /// fit in five bits. For each action from SetDestination (0x02) to CopyFieldToVid (0x0D), the
    /// Forward-suffixed member has the same value with bit 0x10 set. For example, SetCos is 0x06
    /// and SetCosForward is 0x16, and ClearDelTag is 0x0A and ClearDelTagForward is 0x1A. The
    /// pairing does not hold at the ends: ForwardUnaffected (0x00) faces ForwardClearDiscard
    /// (0x10), and Discard (0x0E) faces Reserved4 (0x1E).
    /// </summary>
    public enum TekOnuRuleAction : byte
    {
        ForwardUnaffected = 0x00,
        Reserved1 = 0x01,
        SetDestination = 0x02,
        AddVlanTag = 0x03,
        DeleteVlanTag = 0x04,
        SetVidAddVlanTag = 0x05,
        SetCos = 0x06,
        DeleteTagAddTag = 0x07,
        DeleteTagAddTagSetVid = 0x08,
        ClearAddTag = 0x09,
        ClearDelTag = 0x0A,
        ClearDelTagAndAddTag = 0x0B,
        CopyFieldToCos = 0x0C,
        CopyFieldToVid = 0x0D,
        Discard = 0x0E,
        Reserved2 = 0x0F,
        ForwardClearDiscard = 0x10,
        Reserved3 = 0x11,
        SetDestinationForward = 0x12,
        AddTagForward = 0x13,
        DeleteTagForward = 0x14,
        SetVidAddTagForward = 0x15,
        SetCosForward = 0x16,
        DeleteTagAddTagReplaceTagForward = 0x17,
        DeleteTagAddTagSetVidForward = 0x18,
        ClearAddTagForward = 0x19,
        ClearDelTagForward = 0x1A,
        ClearDelTagAndAddTagForward = 0x1B,
        CopyFieldToCosForward = 0x1C,
        CopyFieldToVidForward = 0x1D,
        Reserved4 = 0x1E,
        Reserved5 = 0x1F,
    }

    /// <summary>
    /// Operators fill 0x00 to 0x07, which is three bits. NeverMatch is 0x00, so a zero-initialised
    /// operator reads as NeverMatch, and AlwaysMatch is the top value, 0x07.
    /// </summary>
    public enum TekOnuRuleOperator : byte
    {
        NeverMatch = 0x00,
        EqualTo = 0x01,
        NotEqualTo = 0x02,
        LessThanOrEqualTo = 0x03,
        GreaterThanOrEqualTo = 0x04,
        Exists = 0x05,
        NotExists = 0x06,
        AlwaysMatch = 0x07,
    }

    /// <summary>
    /// Only one bit is named, Volatile (0x01); None (0x00) is the empty set.
    /// </summary>
    [Flags]
    public enum TekOnuRuleFlags : byte
    {
        None = 0x00,
        Volatile = 0x01,
    }

    /// <summary>
    /// Each qualifier is a single bit from 0x0001 to 0x0010 in a two-byte set. For example, L2DA |
    /// Vid is 0x0003 and IpDa | IpSa | LogicalLink is 0x001C. Bits above 0x0010 have no name.
    /// </summary>
    [Flags]
    public enum TekIgmpForwardingQualifer : ushort
    {
        None = 0x0000,
        L2DA = 0x0001,
        Vid = 0x0002,
        IpDa = 0x0004,
        IpSa = 0x0008,
        LogicalLink = 0x0010,
    }

    /// <summary>
    /// The two options are distinct bits, but the type has no [Flags] attribute.
    /// (TekIgmpSnoopingOptions)0x03 is therefore a legal value whose ToString is "3", not both
    /// names. No member is 0x00.
    /// </summary>
    public enum TekIgmpSnoopingOptions : byte
    {
        DisableDownstream = 0x01,
        DisableUpstream = 0x02,
    }
    
    /// <summary>
    /// Only ExtensionsSupport is named, at 0x00, which is also the default.
    /// </summary>
    public enum TekInfoTlvType : byte
    {
        ExtensionsSupport = 0x00,
    }

    /// <summary>
    /// Every member fits in 24 bits, the largest being 0xAAAAAA, so the top byte of each named
    /// value in the uint is zero. Unknown (0x000000) is the default, and any other number keeps its
    /// numeric value with no name.
    /// </summary>
    public enum WellKnownOui : uint
    {
        Unknown = 0x000000,
        Telbezo         = 0x111111,
        Tek         = 0x000DB6,
        Kt          = 0xAAAAAA,
        Velbenex       = 0x00D0CB,
        Lorretor         = 0x000CD5
    }

    /// <summary>
    /// Std* members run 0x0001 to 0x000C with the same numbers as VarLeafAction: StdMacInit and
    /// MacInit are both 0x0001, and StdAutoAdminCtrl and AutoAdminControl are both 0x000C. The
    /// other members run without a gap from ClearDynLearnTbl (0x0080) to Sleep (0x00B2). Nothing is
    /// named at 0x0000, the default.
    /// </summary>
    public enum TekLeafAction : ushort
    {
        StdMacInit = 0x0001,
        StdMacAddGroupAddr = 0x0002,
        StdMacDelGroupAddr = 0x0003,
        StdMacSelfTest = 0x0004,
        StdPhyAdminControl = 0x0005,
        StdRptReset = 0x0006,
        StdRptInServiceTest = 0x0007,
        StdPortAdminCtrl = 0x0008,
        StdMauReset = 0x0009,
        StdMauAdminCtrl = 0x000A,
        StdAutoRenegotiate = 0x000B,
        StdAutoAdminCtrl = 0x000C,
        ClearDynLearnTbl = 0x0080,
        AddStaticEntry = 0x0081,
        DelStaticEntry = 0x0082,
        ClearUpFilterTbl = 0x0083,
        ClearDnFilterTbl = 0x0084,
        AddRule = 0x0085,
        DeleteRule = 0x0086,
        ResetOnu = 0x0087,
        ClearStats = 0x0088,
        GetGpioConfig = 0x0089,
        SetGpioConfig = 0x008A,
        GetGpioValue = 0x008B,
        SetGpioValue = 0x008C,
        GetMdio = 0x008D,
        SetMdio = 0x008E,
        LoopbackEnable = 0x008F,
        LoopbackDisable = 0x0090,
        ClrUpClass = 0x0091,
        ClrDnClass = 0x0092,
        SetQueueConfig = 0x0093,
        GetQueueConfig = 0x0094,
        EraseNvs = 0x0095,
        SetIgmpConfig = 0x0096,
        GetIgmpConfig = 0x0097,
        GetIgmpGroupInfo = 0x0098,
        DelIgmpGroup = 0x0099,
        AddIgmpGroup = 0x009A,
        SetQueueRateControl = 0x009B,
        GetQueueRateControl = 0x009C,
        SetPortRateControl = 0x009D,
        GetPortRateControl = 0x009E,
        SetPhyAddrMdio = 0x009F,
        GetPhyAddrMdio = 0x00A0,
        NewAddRule = 0x00A1,
        OnuEnableUserTraffic = 0x00A2,
        OnuDisableUserTraffic = 0x00A3,
        SetDnBcastQueue = 0x00A4,
        GetDnBcastQueue = 0x00A5,
        SetOamRate = 0x00A6,
        GetOamRate = 0x00A7,
        SetLueField = 0x00A8,
        GetLueField = 0x00A9,
        GetLoadInfo = 0x00AA,
        NewDelRule = 0x00AB,
        ClearUpUserRules = 0x00AC,
        ClearDnUserRules = 0x00AD,
        DeleteMcastDomainConfig = 0x00AE,
	    DeleteMcastGroup = 0x00AF,
        LaserTxPowerOff = 0x00B0,
        BcLaserPowerOff = 0x00B1,
        Sleep = 0x00B2,
    }
    
    /// <summary>
    /// Std* members take values between 0x0001 and 0x0063, plus 0x00E9, 0x00F9, and 0x0118 to
    /// 0x0144, matching VarLeafAttribute (StdMacId and MacId are 0x0001, StdOamEmulCrc8Err and
    /// OamEmulCrc8Err are 0x00F9). The other members use 0x0080 to 0x00F0, so one number can name
    /// different things in the two enums: 0x0080 is FirmwareVer here but AggRxErrFrames in
    /// VarLeafAttribute. Declaration order is not numeric order.
    /// </summary>
    public enum TekLeafAttribute : ushort
    {
        None = 0x0000,
        StdMacId = 0x0001,
        StdMacFramesTxOk = 0x0002,
        StdMacSingleCollFrames = 0x0003,
        StdMacMultipleCollFrames = 0x0004,
        StdMacFramesRxOk = 0x0005,
        StdMacFcsErr = 0x0006,
        StdMacAlignErr = 0x0007,
        StdMacOctetsTxOk = 0x0008,
        StdMacFramesDeferred = 0x0009,
        StdMacLateCollisions = 0x000A,
        StdMacExcessiveCollisions = 0x000B,
        StdMacFramesLostMacTxErr = 0x000C,
        StdMacCarrierSenseErr = 0x000D,
        StdMacOctetsRxOk = 0x000E,
        StdMacFramesLostMacRxErr = 0x000F,
        StdMacPromiscuousStatus = 0x0010,
        StdMacMcastAddrList = 0x0011,
        StdMacMcastFramesTxOk = 0x0012,
        StdMacBcastFramesTxOk = 0x0013,
        StdMacFrExcessiveDeferral = 0x0014,
        StdMacMcastFramesRxOk = 0x0015,
        StdMacBcastFramesRxOk = 0x0016,
        StdMacInRangeLenErr = 0x0017,
        StdMacOutOfRangeLenErr = 0x0018,
        StdMacFrameTooLong = 0x0019,
        StdMacEnableStatus = 0x001A,
        StdMacTxEnable = 0x001B,
        StdMacMcastRxStatus = 0x001C,
        StdMacAddr = 0x001D,
        StdMacCollisonFrames = 0x001E,
        StdPhyType = 0x0020,
        StdPhyTypeList = 0x0021,
        StdPhySymbolErrDuringCarrier = 0x0023,
        StdPhyAdminState = 0x0025,
        StdMauMediaAvail = 0x0047,
        StdAutoNegId = 0x004E,
        StdAutoNegAdminState = 0x004F,
        StdAutoNegRemoteSig = 0x0050,
        StdAutoNegAutoCfg = 0x0051,
        StdAutoNegLocalTech = 0x0052,
        StdAutoNegAdTech = 0x0053,
        StdAutoNegRxTech = 0x0054,
        StdAutoNegLocalSelectAble = 0x0055,
        StdAutoNegAdSelectAble = 0x0056,
        StdAutoNegRxSelectAble = 0x0057,
        StdMacCapabilities = 0x0059,
        StdMacDuplexStatus = 0x005A,
        StdMacCtrlId = 0x005C,
        StdMacCtrlFuncsSupported = 0x005D,
        StdMacCtrlFramesTx = 0x005E,
        StdMacCtrlFramesRx = 0x005F,
        StdMacCtrlUnsupportedOpRx = 0x0060,
        StdMacCtrlPauseDelay = 0x0061,
        StdMacCtrlPauseTx = 0x0062,
        StdMacCtrlPauseRx = 0x0063,
        StdOamLocalErrFrameSecsEvent = 0x00E9,
        StdOamEmulCrc8Err = 0x00F9,
        StdMpcpMacCtrlFramesTx = 0x0118,
        StdMpcpMacCtrlFramesRx = 0x0119,
        StdMpcpDiscoveryWindowTx = 0x0120,
        StdMpcpDiscoveryTimeout = 0x0122,
        StdFecCorrectedBlocks = 0x0124,
        StdFecUncorrectableBlocks = 0x0125,
        StdFecAbility = 0x0139,
        StdFecMode = 0x013A,
        StdMpcpTxGate = 0x013B,
        StdMpcpTxRegAck = 0x013C,
        StdMpcpTxRegister = 0x013D,
        StdMpcpTxRegRequest = 0x013E,
        StdMpcpTxReport = 0x013F,
        StdMpcpRxGate = 0x0140,
        StdMpcpRxRegAck = 0x0141,
        StdMpcpRxRegister = 0x0142,
        StdMpcpRxRegRequest = 0x0143,
        StdMpcpRxReport = 0x0144,
        FirmwareVer = 0x0080,
        ExtendedId = 0x0081,
        DynLearnTblSize = 0x0082,
        DynLearnAgeLimit = 0x0083,
        RxUnicastFrames = 0x0084,
        TxUnicastFrames = 0x0085,
        RxFrameTooShort = 0x0086,
        RxFrame64 = 0x0087,
        RxFrame65To127 = 0x0088,
        RxFrame128To255 = 0x0089,
        RxFrame256To511 = 0x008A,
        RxFrame512To1023 = 0x008B,
        RxFrame1024To1518 = 0x008C,
        RxFrame1519Plus = 0x008D,
        TxFrame64 = 0x008E,
        TxFrame65To127 = 0x008F,
        TxFrame128To255 = 0x0090,
        TxFrame256To511 = 0x0091,
        TxFrame512To1023 = 0x0092,
        TxFrame1024To1518 = 0x0093,
        TxFrame1519Plus = 0x0094,
        TxDelayThreshold = 0x0095,
        TxDelay = 0x0096,
        TxFramesDropped = 0x0097,
        TxBytesDropped = 0x0098,
        TxBytesDelayed = 0x0099,
        TxBytesUnused = 0x009A,
        RxDelayThreshold = 0x009B,
        RxDelay = 0x009C,
        RxFramesDropped = 0x009D,
        RxBytesDropped = 0x009E,
        RxBytesDelayed = 0x009F,
        PortStatThreshold = 0x00A0,
        LinkStatThreshold = 0x00A1,
        EncryptKeyExpiryTime = 0x00A2,
        LenErrorDiscard = 0x00A3,
        DynMacTbl = 0x00A4,
        StaticMacTbl = 0x00A5,
        UpFilterTbl = 0x00A6,
        DnFilterTbl = 0x00A7,
        ReportThresholds = 0x00A8,
        BcastRateLimit = 0x00A9,
        VlanEthertype = 0x00AC,
        PortCapability = 0x00AE,
        CtlVlanID = 0x00AF,
        MdiCrossover = 0x00B0,
        NewDnFilterTbl = 0x00B1,
        NewUpFilterTbl = 0x00B2,
        JedecId = 0x00B3,
        ChipId = 0x00B4,
        ChipVersion = 0x00B5,
        EgressShaping = 0x00B8,
        IngressPolicing = 0x00B9,
        CosTranslation = 0x00BA,
        PriEnqueuing = 0x00BB,
        PortVlanPolicy = 0x00BC,
        PortVlanMembership = 0x00BD,
        ArpReplicateDest = 0x00BE,
        LacpDest = 0x00BF,
        OnuIgmpVlan = 0x00C4,
        DynLearningMode = 0x00D0,
        MinMacLimit = 0x00D1,
        OnuAggregateLimit = 0x00D2,
        NvsScratchpad = 0x00D3,
        FloodUnknown = 0x00D4,
        LocalSwitching = 0x00D5,
        DownBurstToll = 0x00D6,
        FecMode = 0x00D7,
        LearnModeRuleUpdate = 0x00DA,
        PowerMonTemperature = 0x00DB,
        PowerMonVcc = 0x00DC,
        PowerMonTxBias = 0x00DD,
        PowerMonTxPower = 0x00DE,
        PowerMonRxPower = 0x00DF,
        McastDomainConfig = 0x00E0,
        McastGlobalConfig = 0x00E1,
        McastGroupInfo = 0x00E2,
        LinkState = 0x00E3,
        IgmpFrameRateLimit = 0x00E4,
        OnuHoldover = 0x00E6,
        IpmcUnknownLeaveFwd = 0x00E7,
        NetworkPonMap = 0x00EA,
        SleMode = 0x00EC,
        LearnTableMode = 0x00ED,
        VlanDestinations = 0x00F0,
        /// <summary>
        /// BypassSoftLearn sits at 0x0145, directly above StdMpcpRxReport (0x0144) and outside the
        /// 0x0080 to 0x00F0 block of the other non-Std members.
        /// </summary>
        BypassSoftLearn = 0x0145,
    }
    
    /// <summary>
    /// Twelve actions fill 0x0001 to 0x000C without a gap and match the Std* members of
    /// TekLeafAction. No member is 0x0000, the default.
    /// </summary>
    public enum VarLeafAction : ushort
    {
        MacInit = 0x0001,
        MacAddGroupAddress = 0x0002,
        MacDelGroupAddress = 0x0003,
        MacSelfTest = 0x0004,
        PhyAdminControl = 0x0005,
        RptReset = 0x0006,
        RptInServiceTest = 0x0007,
        PortAdminControl = 0x0008,
        MauReset = 0x0009,
        MauAdminControl = 0x000A,
        AutoRenegotiate = 0x000B,
        AutoAdminControl = 0x000C,
    }
    
    /// <summary>
    /// PortBursts (0x0064) is declared among the Port members, but its value lies between
    /// MacCtrlPauseRx (0x0063) and AggId (0x0065). The values stop at OamEmulBadLlidErr (0x00FA)
    /// and resume at 0x0118 for the Mpcp and Fec members. Nothing is named at 0x0000.
    /// </summary>
    public enum VarLeafAttribute : ushort
    {
        MacId = 0x0001,
        MacFramesTxOk = 0x0002,
        MacSingleCollFrames = 0x0003,
        MacMultipleCollFrames = 0x0004,
        MacFramesRxOk = 0x0005,
        MacFcsErr = 0x0006,
        MacAlignErr = 0x0007,
        MacOctetsTxOk = 0x0008,
        MacFramesDeferred = 0x0009,
        MacLateCollisions = 0x000A,
        MacExcessiveCollisions = 0x000B,
        MacFramesLostMacTxErr = 0x000C,
        MacCarrierSenseErr = 0x000D,
        MacOctetsRxOk = 0x000E,
        MacFramesLostMacRxErr = 0x000F,
        MacPromiscuousStatus = 0x0010,
        MacMcastAddrList = 0x0011,
        MacMcastFramesTxOk = 0x0012,
        MacBcastFramesTxOk = 0x0013,
        MacFrExcessiveDeferral = 0x0014,
        MacMcastFramesRxOk = 0x0015,
        MacBcastFramesRxOk = 0x0016,
        MacInRangeLenErr = 0x0017,
        MacOutOfRangeLenErr = 0x0018,
        MacFrameTooLong = 0x0019,
        MacEnableStatus = 0x001A,
        MacTxEnable = 0x001B,
        MacMcastRxStatus = 0x001C,
        MacAddr = 0x001D,
        MacCollisonFrames = 0x001E,
        PhyId = 0x001F,
        PhyType = 0x0020,
        PhyTypeList = 0x0021,
        PhySqeTestErr = 0x0022,
        PhySymbolErrDuringCarrier = 0x0023,
        PhyMiiDetect = 0x0024,
        PhyAdminState = 0x0025,
        RptId = 0x0026,
        RptType = 0x0027,
        RptGroupCapacity = 0x0028,
        RptGroupMap = 0x0029,
        RptHealthState = 0x002A,
        RptHealthText = 0x002B,
        RptHealthData = 0x002C,
        RptTxCollisions = 0x002D,
        GroupId = 0x002E,
        GroupPortCapacity = 0x002F,
        GroupPortMap = 0x0030,
        PortId = 0x0031,
        PortAdminState = 0x0032,
        PortAutoPartState = 0x0033,
        PortReadableFrames = 0x0034,
        PortReadableOctets = 0x0035,
        PortFcsErr = 0x0036,
        PortAlignErr = 0x0037,
        PortFramesTooLong = 0x0038,
        PortShortEvents = 0x0039,
        PortRunts = 0x003A,
        PortCollisions = 0x003B,
        PortLateEvents = 0x003C,
        PortVeryLongEvents = 0x003D,
        PortDataRateMismatches = 0x003E,
        PortAutoPartitions = 0x003F,
        PortIsolates = 0x0040,
        PortSymErrDuringPkt = 0x0041,
        PortLastSrcAddr = 0x0042,
        PortSrcAddrChanges = 0x0043,
        PortBursts = 0x0064,
        MauId = 0x0044,
        MauType = 0x0045,
        MauTypeList = 0x0046,
        MauMediaAvail = 0x0047,
        MauLoseMediaCtr = 0x0048,
        MauJabber = 0x0049,
        MauAdminState = 0x004A,
        MauBandSplitType = 0x004B,
        MauBandSplitFreq = 0x004C,
        MauFalseCarriers = 0x004D,
        AutoNegId = 0x004E,
        AutoNegAdminState = 0x004F,
        AutoNegRemoteSig = 0x0050,
        AutoNegAutoCfg = 0x0051,
        AutoNegLocalTechAbility = 0x0052,
        AutoNegAdvertisedTechAbility = 0x0053,
        AutoNegRxTech = 0x0054,
        AutoNegLocalSelectAble = 0x0055,
        AutoNegAdSelectAble = 0x0056,
        AutoNegRxSelectAble = 0x0057,
        MacCapabilities = 0x0059,
        MacDuplexStatus = 0x005A,
        MauIdleErrorCount = 0x005B,
        MacCtrlId = 0x005C,
        MacCtrlFuncsSupported = 0x005D,
        MacCtrlFramesTx = 0x005E,
        MacCtrlFramesRx = 0x005F,
        MacCtrlUnsupportedOpRx = 0x0060,
        MacCtrlPauseDelay = 0x0061,
        MacCtrlPauseTx = 0x0062,
        MacCtrlPauseRx = 0x0063,
        AggId = 0x0065,
        AggDesc = 0x0066,
        AggName = 0x0067,
        AggActorSysId = 0x0068,
        AggActorSysPri = 0x0069,
        AggAggOrIndividual = 0x006A,
        AggActorAdminKey = 0x006B,
        AggActorOperKey = 0x006C,
        AggMacAddr = 0x006D,
        AggPartnerSysId = 0x006E,
        AggPartnerSysPri = 0x006F,
        AggPartnerOperKey = 0x0070,
        AggAdminState = 0x0071,
        AggOperState = 0x0072,
        AggTimeOfLastOperChange = 0x0073,
        AggDataRate = 0x0074,
        AggTxOctets = 0x0075,
        AggRxOctets = 0x0076,
        AggFramesTx = 0x0077,
        AggFramesRx = 0x0078,
        AggMcastTx = 0x0079,
        AggMcastRx = 0x007A,
        AggBcastTx = 0x007B,
        AggBcastRx = 0x007C,
        AggTxDiscard = 0x007D,
        AggRxDiscard = 0x007E,
        AggTxErrFrames = 0x007F,
        AggRxErrFrames = 0x0080,
        AggUnkProtocol = 0x0081,
        AggLinkUpDownNotifyEn = 0x0082,
        AggPortList = 0x0083,
        AggCollectorMaxDelay = 0x0084,
        OamId = 0x00C8,
        OamAdminState = 0x00C9,
        OamMode = 0x00CA,
        OamRemoteMacAddr = 0x00CB,
        OamRemoteConfig = 0x00CC,
        OamRemotePduConfig = 0x00CD,
        OamLocalFlags = 0x00CE,
        OamRemoteFlags = 0x00CF,
        OamRemoteState = 0x00D0,
        OamRemoteVendorOui = 0x00D1,
        OamRemoteVendorDevice = 0x00D2,
        OamRemoteVendorVersion = 0x00D3,
        OamPduTx = 0x00D4,
        OamPduRx = 0x00D5,
        OamUnsupportedOpcodes = 0x00D6,
        OamInfoTx = 0x00D7,
        OamInfoRx = 0x00D8,
        OamEventTx = 0x00D9,
        OamUniqueEventRx = 0x00DA,
        OamDupEventRx = 0x00DB,
        OamLoopTx = 0x00DC,
        OamLoopRx = 0x00DD,
        OamVarReqTx = 0x00DE,
        OamVarReqRx = 0x00DF,
        OamVarRespTx = 0x00E0,
        OamVarRespRx = 0x00E1,
        OamOrgSpecificTx = 0x00E2,
        OamOrgSpecificRx = 0x00E3,
        OamLocalErrSymPeriodWin = 0x00E4,
        OamLocalErrSymPeriodThresh = 0x00E5,
        OamLocalErrSymPeriodEvent = 0x00E6,
        OamLocalErrFrameSecsWin = 0x00E7,
        OamLocalErrFrameSecsThresh = 0x00E8,
        OamLocalErrFrameSecsEvent = 0x00E9,
        OamLocalErrFramePeriodWin = 0x00EA,
        OamLocalErrFramePeriodThresh = 0x00EB,
        OamLocalErrFramePeriodEvent = 0x00EC,
        OamLocalErrFrSecSumWin = 0x00ED,
        OamLocalErrFrSecSumThresh = 0x00EE,
        OamLocalErrFrSecSumEvent = 0x00EF,
        OamRemoteErrFrameSecsWin = 0x00F0,
        OamRemoteErrFrameSecsThresh = 0x00F1,
        OamRemoteErrFrameSecsEvent = 0x00F2,
        OamRemoteErrFramePeriodWin = 0x00F3,
        OamRemoteErrFramePeriodThresh = 0x00F4,
        OamRemoteErrFramePeriodEvent = 0x00F5,
        OamFramesLostOamErr = 0x00F6,
        OamEmulId = 0x00F7,
        OamEmulSpdErr = 0x00F8,
        OamEmulCrc8Err = 0x00F9,
        OamEmulBadLlidErr = 0x00FA,
        MpcpMACCtrlFramesTx = 0x0118,
        MpcpMACCtrlFramesRx = 0x0119,
        MpcpDiscoveryWindowTx = 0x0120,
        MpcpDiscoveryTimeout = 0x0122,
        FecCorrectedBlocks = 0x0124,
        FecUncorrectableBlocks = 0x0125,
        FecAbility = 0x0139,
        FecMode = 0x013A,
        MpcpTxGate = 0x013B,
        MpcpTxRegAck = 0x013C,
        MpcpTxRegister = 0x013D,
        MpcpTxRegRequest = 0x013E,
        MpcpTxReport = 0x013F,
        MpcpRxGate = 0x0140,
        MpcpRxRegAck = 0x0141,
        MpcpRxRegister = 0x0142,
        MpcpRxRegRequest = 0x0143,
        MpcpRxReport = 0x0144,
    }

    /// <summary>
    /// 0x000C and 0x0010 have no member. Illegal is 0x0000 and therefore the default.
    /// </summary>
    public enum VarLeafPackage : ushort
    {
        Illegal = 0x0000,
        MacMandatory = 0x0001,
        MacRecommended = 0x0002,
        MacOptional = 0x0003,
        MacArray = 0x0004,
        MacExcessiveDeferral = 0x0005,
        PhyRecommended = 0x0006,
        PhyMultiplePhy = 0x0007,
        Phy100MpbsMonitor = 0x0008,
        RepeaterPerfMonitor = 0x0009,
        PortPerfMonitor = 0x000A,
        PortAddrTrack = 0x000B,
        MauControl = 0x000D,
        MediaLowTracking = 0x000E,
        BroadbandMau = 0x000F,
        MacControlRecommended = 0x0011
    }

    /// <summary>
    /// Only three object classes are named, at 0x0001, 0x0002 and 0x0008.
    /// </summary>
    public enum VarLeafObject : ushort
    {
        MacEntity = 0x0001,
        PhyEntity = 0x0002,
        MacCtrl = 0x0008
    }

    /// <summary>
    /// Declaration order differs from value order: MacCtrlSystem (0x0012) and MacCtrlMonitor
    /// (0x000F) come before RepeaterName (0x0005). The values 0x000B, 0x0010 and 0x0011 have no
    /// member.
    /// </summary>
    public enum VarLeafNameBinding : ushort
    {
        MacName = 0x0001,
        MacMonitor = 0x0002,
        PhyName = 0x0003,
        PhyMonitor = 0x0004,
        MacCtrlSystem = 0x0012,
        MacCtrlMonitor = 0x000F,
        RepeaterName = 0x0005,
        RepeaterMonitor = 0x0006,
        GroupName = 0x0007,
        PortName = 0x0008,
        MauRptName = 0x0009,
        MauDteName = 0x000A,
        RsrcMac = 0x000C,
        RsrcRepeater = 0x000D,
        RsrcMau = 0x000E,
    }

    /// <summary>
    /// Each member is defined from the TekBranch member of the same name, so a change to a
    /// TekBranch value moves VarBranch with it. The two are still distinct types, so an explicit
    /// cast is needed between them.
    /// </summary>
    public enum VarBranch : byte
    {
        End = TekBranch.End,
        Object = TekBranch.Object,
        Package = TekBranch.Package,
        NameBinding = TekBranch.NameBinding,
        Attribute = TekBranch.Attribute,
        Action = TekBranch.Action
    }

    #endregion
}
