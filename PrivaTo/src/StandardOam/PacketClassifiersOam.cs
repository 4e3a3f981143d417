/*
 * Holds the numeric codes of IEEE 802.3 OAM framing, from a frame's EtherType down to the leaf of
 * a variable. A frame with the slow-protocol EtherType 0x8809 is told apart from other slow
 * protocols by its subtype byte, where 0x03 selects OAM. Its opcode then selects info, event,
 * variable request or response, loopback or vendor traffic, and variable messages name a branch
 * and a leaf. The enums hold values only, so changing a number changes what is encoded or matched.
 */
using System;

using Utilities;

using AutoPacker;

namespace StandardOam
{
    /// <summary>
    /// These are the standard EtherTypes: IPv4 0x0800, VLAN tag 0x8100, EAPOL 0x888E, ARP 0x0806
    /// and IPv6 0x86DD. OAM uses the slow-protocol type 0x8809, and MPCP uses the MAC control type
    /// 0x8808.
    /// </summary>
    public enum ProtocalTypes: ushort
    {
        IP = 0x0800,
        VLAN = 0x8100,
        EAPOL = 0x888E,
        Loopback = 0x9000,
        OAM = 0x8809,
        MPCP = 0x8808,
        ARP = 0x0806,
        IPV6 = 0x86DD
    }

    public enum SlowProtoSubtype: byte
    {
        /// <summary>
        /// OAM shares EtherType 0x8809 with the other slow protocols, so this subtype byte
        /// separates them: 0x01 LACP, 0x02 LampSlowProtocolSubtype and 0x03 OAM.
        /// </summary>
        LacpSlowProtocolSubtype = 0x01,
	    LampSlowProtocolSubtype = 0x02,
	    OamSlowProtocolSubtype  = 0x03	 
    }

    // INFO OPCODE
    [Flags]
    public enum OamInfoState: byte
    {
        /// <summary>
        /// The low two bits hold Forward 0, Loopback 1 or Discard 2. Reserved, 3, equals Loopback
        /// and Discard combined, so a value of 0x3 prints as Reserved rather than as two flags.
        /// MultiActionForward is a separate bit at 0x04.
        /// </summary>
        Reserved = 0x3,
        Discard = 0x2,
        Loopback = 0x1,
        Forward = 0x0,
        MultiActionForward = 0x04
    };

     // First byte of OAM frames is SlowProtocol frame type. 
    public enum OamOpCode: byte
    {
        /// <summary>
        /// Info through Loopback take implicit values 0 to 4, and VarResponse is an alias of
        /// VarResp, so both names are 3.
        /// </summary>
        Info = 0,
        EventNotification,
        VarRequest,
        VarResp,
        Loopback,
        VendorOui = 0xfe
        , VarResponse = VarResp
    }

    // Link event opcodes- Subtype to OAM_OP_EVENT_NOTIF 
    public enum OamLinkEventOpcodes : byte
    {
        /// <summary>
        /// End is 0 and the four error events take 1 to 4. VendorEvent jumps to 0xfe, the same
        /// value as the vendor opcode and the vendor info TLV.
        /// </summary>
        End = 0,
        ErrorSymbolPeriodEvent,
        ErroredFrameEvent,
        ErroredFramePeriodEvent,
        ErroredFrameSecondsSummaryEvent,
        VendorEvent = 0xfe
    }

    // Info Tlvs
    public enum OamInfoTlvs: byte
    {
        EndTlv = 0,
        LocalInfo,
        RemoteInfo,
        VendorInfo = 0xfe
    };

    /// <summary>
    /// These are the same numbers as BeltaraBranch, and TelbezoBranch also uses 7 and 9 for its
    /// attribute and action branches.
    /// </summary>
    public enum OamVarBranch: byte 
    {
        OamBranchTermination = 0,
        OamBranchObject = 3,
        OamBranchPackage = 4,
        OamBranchNameBinding = 6,
        OamBranchAttribute = 7,
        OamBranchAction = 9
    }


    //leaf values used as unique identifiers for derived classes that
    //specify a leaf in a TLV stream
    public enum OamLeafs : ushort
    {
        /// <summary>
        /// Numbers are reused across groups, so one value can carry several names: 0x0000 is both
        /// OamAttrLeafIllegal and OamAttrBridgeAddress. Casting a decoded number to this enum
        /// cannot tell which of them was meant, and ToString may return any name sharing that
        /// value.
        /// </summary>
        OamAttrLeafIllegal = 0x0000,
        OamAttrMacId = 0x0001,
        OamAttrMacFramesTxOk = 0x0002,
        OamAttrMacSingleCollFrames = 0x0003,
        OamAttrMacMultipleCollFrames = 0x0004,
        OamAttrMacFramesRxOk = 0x0005,
        OamAttrMacFcsErr = 0x0006,
        OamAttrMacAlignErr = 0x0007,
        OamAttrMacOctetsTxOk = 0x0008,
        OamAttrMacFramesDeferred = 0x0009,
        OamAttrMacLateCollisions = 0x000A,
        OamAttrMacExcessiveCollisions = 0x000B,
        OamAttrMacFramesLostMacTxErr = 0x000C,
        OamAttrMacCarrierSenseErr = 0x000D,
        OamAttrMacOctetsRxOk = 0x000E,
        OamAttrMacFramesLostMacRxErr = 0x000F,
        OamAttrMacPromiscuousStatus = 0x0010,
        OamAttrMacMcastAddrList = 0x0011,
        OamAttrMacMcastFramesTxOk = 0x0012,
        OamAttrMacBcastFramesTxOk = 0x0013,
        OamAttrMacFrExcessiveDeferral = 0x0014,
        OamAttrMacMcastFramesRxOk = 0x0015,
        OamAttrMacBcastFramesRxOk = 0x0016,
        OamAttrMacInRangeLenErr = 0x0017,
        OamAttrMacOutOfRangeLenErr = 0x0018,
        OamAttrMacFrameTooLong = 0x0019,
        OamAttrMacEnableStatus = 0x001A,
        OamAttrMacTxEnable = 0x001B,
        OamAttrMacMcastRxStatus = 0x001C,
        OamAttrMacAddr = 0x001D, // multi-field
        OamAttrMacCollisonFrames = 0x001E,

// Bridge Attributes
        OamAttrBridgeAddress = 0x0000,
        /// <summary>
        /// Bridge numbers restart low, so NumPorts 0x0002 and PortAddresses 0x0003 coincide with
        /// OamAttrMacFramesTxOk and OamAttrMacSingleCollFrames.
        /// </summary>
        OamAttrBridgeNumPorts = 0x0002,
        OamAttrBridgePortAddresses = 0x0003,

// Bridge RSTP Bridge Attributes
        OamAttrRstpBridgeIdentifier = 0x0005,    // multi-field onu_rstp_bridge_identifier_t	
        /// <summary>
        /// The RSTP bridge run ends at 0x0013, covering the same numbers as MAC attributes 0x0005
        /// to 0x0013.
        /// </summary>
        OamAttrRstpTimeSinceTopologyChange = 0x0006,
        OamAttrRstpTopologyChangeCount = 0x0007,
        OamAttrRstpTopologyChange  = 0x0008,
        OamAttrRstpDesignatedRoot = 0x0009,
        OamAttrRstpRootPathCost = 0x000a,
        OamAttrRstpRootPort = 0x000b,
        OamAttrRstpMaxAge = 0x000c,
        OamAttrRstpHelloTime = 0x000d,
        OamAttrRstpForwardDelay = 0x000e,
        OamAttrRstpBridgeMaxAge  = 0x000f,
        OamAttrRstpBridgeHelloTime = 0x0010,
        OamAttrRstpBridgeForwardDelay = 0x0011,
        OamAttrRstpHoldTime = 0x0012,
        OamAttrRstpBridgePriority = 0x0013,

// Bridge RSTP Port Attributes
        OamAttrRstpPortIdentifier = 0x0022,
        /// <summary>
        /// The RSTP port codes overlap the PHY codes below: PortIdentifier 0x0022 equals
        /// OamAttrPhySqeTestErr, PortPriority 0x0023 equals OamAttrPhySymbolErrDuringCarrier,
        /// PathCost 0x0024 equals OamAttrPhyMiiDetect, and PortDesignatedRoot 0x0025 equals
        /// OamAttrPhyAdminState.
        /// </summary>
        OamAttrRstpPortPriority = 0x0023,
        OamAttrRstpPathCost = 0x0024,
        OamAttrRstpPortDesignatedRoot = 0x0025, // multi-field onu_rstp_designated_root_t
        OamAttrRstpDesignatedCost = 0x0026,
        OamAttrRstpDesignatedBridge = 0x0027, // multi-field onu_rstp_designated_bridge_t
        OamAttrRstpDesignatedPort = 0x0028, // multi-field onu_rstp_designated_port_t
        /// <summary>
        /// PortState jumps to 0x0033 after DesignatedPort at 0x0028.
        /// </summary>
        OamAttrRstpPortState = 0x0033,

        /// <summary>
        /// The PHY codes continue straight on from the last MAC code, 0x001E.
        /// </summary>
        OamAttrPhyId = 0x001F,
        OamAttrPhyType = 0x0020,
        OamAttrPhyTypeList = 0x0021,
        OamAttrPhySqeTestErr = 0x0022,
        OamAttrPhySymbolErrDuringCarrier = 0x0023,
        OamAttrPhyMiiDetect  = 0x0024,
        OamAttrPhyAdminState = 0x0025,

// PhysicalLayerOam Package
        OamAttrMauId = 0x0044,
        /// <summary>
        /// MAU attributes occupy 0x0044 to 0x004D, and the auto-negotiation group follows directly
        /// from 0x004E.
        /// </summary>
        OamAttrMauType = 0x0045,
        OamAttrMauTypeList = 0x0046,
        OamAttrMauMediaAvail = 0x0047,
        OamAttrLoseMediaCtr = 0x0048,
        OamAttrJabber = 0x0049,
        OamAttrMauAdminState = 0x004A,
        OamAttrMauBandSplitType = 0x004B,
        OamAttrMauBandSplitFreq = 0x004C,
        OamAttrMauFalseCarriers = 0x004D,

        OamAttrAutoNegId  = 0x004E,             // EPON_OAM_ATTR_AUTONEGID
        OamAttrAutoNegAdminState = 0x004F,      // EPON_OAM_ATTR_AUTONEG_ADMIN_STATE
        OamAttrAutoNegRemoteSig   = 0x0050,     //  EPON_OAM_ATTR_AUTONEG_REMOTE_SIG
        OamAttrAutoNegAutoCfg = 0x0051,         // EPON_OAM_ATTR_AUTONEG_AUTO_CFG
        OamAttrAutoNegLocalTech   = 0x0052,     // EPON_OAM_ATTR_AUTONEG_LOCAL_TECH
        OamAttrAutoNegAdTech  = 0x0053,         // EPON_OAM_ATTR_AUTONEG_AD_TECH
        OamAttrAutoNegRxTech  = 0x0054,         // EPON_OAM_ATTR_AUTONEG_REMOTE_TECH
        OamAttrAutoNegLocalSelectAble  = 0x0055,  // EPON_OAM_ATTR_AUTONEG_LOCAL_SELECTOR
        OamAttrAutoNegAdSelectAble = 0x0056,      // EPON_OAM_ATTR_AUTONEG_ADV_SELECTOR
        OamAttrAutoNegRxSelectAble = 0x0057,      // EPON_OAM_ATTR_AUTONEG_REMOTE_SELECTOR

        /// <summary>
        /// 0x0058 has no name, and the MAC capability codes resume at 0x0059.
        /// </summary>
        OamAttrMacCapabilities = 0x0059,
        OamAttrMacDuplexStatus = 0x005A,
        OamAttrMauIdleErrorCount = 0x005B,

// Bridge MAC Control Attributes
        OamAttrMacCtrlId = 0x005C,
        OamAttrMacCtrlFuncsSupported = 0x005D,
        OamAttrMacCtrlFramesTx = 0x005E,
        OamAttrMacCtrlFramesRx = 0x005F,
        OamAttrMacCtrlUnsupportedOpRx = 0x0060,
        OamAttrMacCtrlPauseDelay = 0x0061,
        OamAttrMacCtrlPauseTx = 0x0062,
        OamAttrMacCtrlPauseRx = 0x0063,

        /// <summary>
        /// The OAM group spans 0x00C8 to 0x00FA with no gaps.
        /// </summary>
        OamAttrOamId = 0x00C8,
        OamAttrOamAdminState = 0x00C9,
        OamAttrOamMode = 0x00CA,
        OamAttrOamRemoteMacAddr = 0x00CB,           // "16",onu_oam_macaddr_t
        OamAttrOamRemoteConfig = 0x00CC,
        OamAttrOamRemotePduConfig = 0x00CD,         // "32", uint16_t
        OamAttrOamLocalFlags = 0x00CE,              // "64",uint16_t
        OamAttrOamRemoteFlags = 0x00CF,
        OamAttrOamRemoteState = 0x00D0,
        OamAttrOamRemoteVendorOui = 0x00D1,
        OamAttrOamRemoteVendorDevice = 0x00D2,      // "25600",uint32_t
        OamAttrOamRemoteVendorVersion = 0x00D3,      // "25601",uint32_t
        OamAttrOamPduTx = 0x00D4,
        OamAttrOamPduRx = 0x00D5,
        OamAttrOamUnsupportedOpcodes = 0x00D6,
        OamAttrOamInfoTx = 0x00D7,
        OamAttrOamInfoRx = 0x00D8,
        OamAttrOamEventTx = 0x00D9,
        OamAttrOamUniqueEventRx = 0x00DA,
        OamAttrOamDupEventRx = 0x00DB,
        OamAttrOamLoopTx = 0x00DC,
        OamAttrOamLoopRx = 0x00DD,
        OamAttrOamVarReqTx = 0x00DE,
        OamAttrOamVarReqRx = 0x00DF,
        OamAttrOamVarRespTx = 0x00E0,
        OamAttrOamVarRespRx = 0x00E1,
        OamAttrOamOrgSpecificTx = 0x00E2,
        OamAttrOamOrgSpecificRx = 0x00E3,
        OamAttrOamLocalErrSymPeriodWin = 0x00E4,
        OamAttrOamLocalErrSymPeriodThresh = 0x00E5,
        OamAttrOamLocalErrSymPeriodEvent = 0x00E6,
        OamAttrOamLocalErrFrameSecsWin = 0x00E7,
        OamAttrOamLocalErrFrameSecsThresh = 0x00E8,
        OamAttrOamLocalErrFrameSecsEvent = 0x00E9,
        OamAttrOamLocalErrFramePeriodWin = 0x00EA,
        OamAttrOamLocalErrFramePeriodThresh = 0x00EB,
        OamAttrOamLocalErrFramePeriodEvent = 0x00EC,
        OamAttrOamLocalErrFrSecSumWin = 0x00ED,
        OamAttrOamLocalErrFrSecSumThresh = 0x00EE,
        OamAttrOamLocalErrFrSecSumEvent = 0x00EF,
        OamAttrOamRemoteErrFrameSecsWin = 0x00F0,
        OamAttrOamRemoteErrFrameSecsThresh = 0x00F1,
        OamAttrOamRemoteErrFrameSecsEvent = 0x00F2,
        OamAttrOamRemoteErrFramePeriodWin = 0x00F3,
        OamAttrOamRemoteErrFramePeriodThresh = 0x00F4,
        OamAttrOamRemoteErrFramePeriodEvent = 0x00F5,
        OamAttrOamFramesLostOamErr = 0x00F6,
        OamAttrOamEmulId = 0x00F7,
        OamAttrOamEmulSpdErr = 0x00F8,
        OamAttrOamEmulCrc8Err = 0x00F9,
        OamAttrOamEmulBadLlidErr = 0x00FA,

        /// <summary>
        /// These MPCP counters are not contiguous: 0x0118 and 0x0119, then 0x0120 and 0x0122.
        /// </summary>
        OamAttrMpcpMACCtrlFramesTx = 0x0118,    // EPON_STATS_ATTR_MPCP_MACCTRL_FRAMES_TX
        OamAttrMpcpMACCtrlFramesRx = 0x0119,    // EPON_STATS_ATTR_MPCP_MACCTRL_FRAMES_RX
        OamAttrMpcpDiscoveryWindowTx = 0x0120,  // EPON_STATS_ATTR_MPCP_DISCOVERY_WINDOW_TX
        OamAttrMpcpDiscoveryTimeout  = 0x0122,  // EPON_STATS_ATTR_MPCP_DISCOVERY_TIMEOUT_COUNTER

        /// <summary>
        /// Has the same code as OamTelbezoFecAbility in the operator leaf set.
        /// </summary>
        OamAttrFecAbility = 0x0139,
        OamAttrFecMode = 0x013a,
 
        /// <summary>
        /// Transmit counters take 0x013b to 0x013f and receive counters 0x0140 to 0x0144 in the
        /// same order, so each receive code is its transmit code plus 5. For example, TxGate 0x013b
        /// + 5 = 0x0140, which is RxGate.
        /// </summary>
        OamAttrMpcpTxGate   = 0x013b,           // EPON_STATS_ATTR_MPCP_TX_GATE
        OamAttrMpcpTxRegAck  = 0x013c,          // EPON_STATS_ATTR_MPCP_TX_REGACK
        OamAttrMpcpTxRegister = 0x013d,         // EPON_STATS_ATTR_MPCP_TX_REGISTER
        OamAttrMpcpTxRegRequest  = 0x013e,      // EPON_STATS_ATTR_MPCP_TX_REGREQUEST
        OamAttrMpcpTxReport  = 0x013f,            // EPON_STATS_ATTR_MPCP_TX_REPORT
        OamAttrMpcpRxGate  = 0x0140,            //  EPON_STATS_ATTR_MPCP_RX_GATE
        OamAttrMpcpRxRegAck   = 0x0141,         // EPON_STATS_ATTR_MPCP_RX_REGACK
        OamAttrMpcpRxRegister    = 0x0142,      // EPON_STATS_ATTR_MPCP_RX_REGISTER
        OamAttrMpcpRxRegRequest   = 0x0143,     // EPON_STATS_ATTR_MPCP_RX_REGREQUEST
        OamAttrMpcpRxReport  = 0x0144,            // EPON_STATS_ATTR_MPCP_RX_REPORT

        /// <summary>
        /// These three reuse attribute numbers: 0x0005 equals OamAttrMacFramesRxOk, 0x000b equals
        /// OamAttrMacExcessiveCollisions and OamAttrRstpRootPort, and 0x000c equals
        /// OamAttrMacFramesLostMacTxErr and OamAttrRstpMaxAge.
        /// </summary>
        OamPhyAdminControl = 0x0005,
        OamAutoNegRestart = 0x000b,
        OamAutoNegAdminControl = 0x000c,
    }
    

    /// <summary>
    /// Bit order differs from declaration order: ActiveMode 0x1, UnidirectionalSupport 0x2,
    /// LoopbackSupport 0x4, EventSupport 0x8 and VariableResps 0x10.
    /// </summary>
    [Flags]
    public enum OamConfigInfo : byte
    {
        /// <summary>
        /// Bit flags that can be combined. For example, an active mode unit with loopback support
        /// sets 0x5.
        /// </summary>
        ActiveMode = 0x1,
        UnidirectionalSupport = 0x2,
        EventSupport = 0x8,
        LoopbackSupport = 0x4,
        VariableResps = 0x10
    };

    /// <summary>
    /// These are seven independent bits from 0x1 to 0x40, so LocalStable with RemoteStable gives
    /// 0x10 | 0x40 = 0x50.
    /// </summary>
    [Flags]
    public enum OamFlags : ushort
    {
        LinkFault = 0x1,
        DyingGasp = 0x2,
        CriticalEvent = 0x4,
        LocalEvaluating = 0x8,
        LocalStable = 0x10,
        RemoteEvaluating = 0x20,
        RemoteStable = 0x40
    };

}
