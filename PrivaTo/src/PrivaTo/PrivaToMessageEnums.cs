using System;

using Utilities;

using AutoPacker;

namespace PrivaTo
{
    /// <summary>
    /// The same 0 to 7 operator set as TelbezoRuleOperator and RuleOperator, so the numbers must
    /// stay aligned across all three.
    /// </summary>
    public enum OamRuleOp : byte 
    {
        OamRuleOpNeverMatch = 0,                   // OAM_RULE_OP_NEVER_MATCH - Op never Match
        OamRuleOpEq,                       // OAM_RULE_OP_EQ - Op equal
        OamRuleOpNotEq,                       // OAM_RULE_OP_NOT_EQ - Op not equal
        OamRuleOpLessEq,                       // OAM_RULE_OP_LESS_EQ - Op less than or equal
        OamRuleOpGreaterEq,                       // OAM_RULE_OP_GREATER_EQ - Op greater than or equal'
        OamRuleOpExist,                       // OAM_RULE_OP_EXIST - Op exist
        OamRuleOpNotExist,                       // OAM_RULE_OP_NOT_EXIST - Op not exist
        OamRuleOpAlwaysMatch // OAM_RULE_OP_ALWAYS_MATCH - Op always match
    };

    /// <summary>
    /// OamFieldUserDefined is pinned at 7. The members above it take 0 to 6 from their order.
    /// </summary>
    public enum OamRuleFields : byte 
    {
        OamFieldDa = 0,          // OAM_FIELD_DA - FIELD_DA
        OamFieldSa,              // OAM_FIELD_SA - FIELD_SA
        OamFieldLlidIndex,       // OAM_FIELD_LLID_INDEX - FIELD_LLID_index
        OamFieldEthertype,       // OAM_FIELD_ETHERTYPE - FIELD_ETHERTYPE
        OamFieldVlan,            // OAM_FIELD_VLAN - FIELD_VLAN
        OamFieldPriority,       // OAM_FIELD_PRIORITY - FIELD_PRIORITY
        OamFieldIpProtocol,     // OAM_FIELD_IP_PROTOCOL - FIELD_IP_PROTOCOL
        OamFieldUserDefined = 7 //OAM_FIELD_USER_DEFINED - FIELD_USER_DEFINED
    };

    public enum OamRuleAction : byte
    {
        /// <summary>
        /// Old and new action sets share this enum and overlap at 0 and 1. For example,
        /// OamRuleActDiscard and OamNewRuleActNoOp are both 0. Converting a value to a name returns
        /// one arbitrary member, so compare numbers.
        /// </summary>
        OamRuleActDiscard =   0, //OAM_RULE_ACT_DISCARD - ACT_DISCARD
        OamNewRuleActNoOp = 0, // OAM_NEW_RULE_ACT_NO_OP - NO Op
        OamRuleActForward = 1, // OAM_RULE_ACT_FORWARD - ACT_FORWARD
        OamNewRuleActReserve1 = 1, // OAM_NEW_RULE_ACT_RESERVE_1 - Reserve 1
        OamNewRuleActForward = 2, //OAM_NEW_RULE_ACT_FORWARD -  Forward
        OamNewRuleActSetVlanAdd = 3, //OAM_NEW_RULE_ACT_SET_VLAN_ADD - SET_VALN_ADD
        OamNewRuleActSetVlanDel = 4, //OAM_NEW_RULE_ACT_SET_VLAN_DEL - SET_VALN_DEL),
        OamNewRuleActSetVlanAddVid = 5, //OAM_NEW_RULE_ACT_SET_VLAN_ADD_VID - SET_VALN_ADD_VID),
        OamNewRuleActSetVlanCos = 6, // OAM_NEW_RULE_ACT_SET_VLAN_COS - SET_VLAN_COS),
        OamNewRuleActSetVlanAddDel = 7, // OAM_NEW_RULE_ACT_SET_VLAN_ADD_DEL - SET_VLAN_ADD_DEL),
        OamNewRuleActSetVlanAddDelVid = 8, // OAM_NEW_RULE_ACT_SET_VLAN_ADD_DEL_VID - SET_VALN_ADD_DEL_VID),
        OamNewRuleActClrVlanAdd = 9, // OAM_NEW_RULE_ACT_CLR_VLAN_ADD - CLR_VALN_ADD),
        OamNewRuleActClrVlanDel = 10, // OAM_NEW_RULE_ACT_CLR_VLAN_DEL - CLR_VALN_DEL),
        OamNewRuleActClrVlanAddDel= 11, // OAM_NEW_RULE_ACT_CLR_VLAN_ADD_DEL - CLR_VALN_ADD_DEL),
        OamNewRuleActCpVlanCos = 12, // OAM_NEW_RULE_ACT_CP_VLAN_COS - CP_VALN_COS),
        OamNewRuleActCpVlanVid = 13,  // OAM_NEW_RULE_ACT_CP_VLAN_VID - CP_VALN_VID),
        OamNewRuleActDiscard = 14, // OAM_NEW_RULE_ACT_DISCARD - Discard Packet),
        OamNewRuleActReserve2 = 15,  // OAM_NEW_RULE_ACT_RESERVE_2 - Reserve 2a
        OamNewRuleActNoOpClrDisc = 16 , // OAM_NEW_RULE_ACT_NO_OP_CLR_DISC - No OP)...
        OamNewRuleActReserve3 = 17, // OAM_NEW_RULE_ACT_RESERVE_3 - Reserve 3),
        OamNewRuleActForwardClrDisc = 18,// OAM_NEW_RULE_ACT_FORWARD_CLR_DISC - Forward).
        OamNewRuleActSetVlanAddClrDisc = 19,  // OAM_NEW_RULE_ACT_SET_VLAN_ADD_CLR_DISC - Set VLAN ADD...
        OamNewRuleActSetVlanDelClrDisc = 20, // OAM_NEW_RULE_ACT_SET_VLAN_DEL_CLR_DISC - SET_VALN_DEL
        OamNewRuleActSetVlanAddVidClrDisc = 21, // OAM_NEW_RULE_ACT_SET_VLAN_ADD_VID_CLR_DISC - Set VLAN
        OamNewRuleActSetVlanCosClrDisc = 22, // OAM_NEW_RULE_ACT_SET_VLAN_COS_CLR_DISC - Set VLAN
        OamNewRuleActSetVlanAddDelClrDisc = 23,  //OAM_NEW_RULE_ACT_SET_VLAN_ADD_DEL_CLR_DISC - Set VLAN...
        OamNewRuleActSetVlanAddDelVidClrDisc = 24, //OAM_NEW_RULE_ACT_SET_VLAN_ADD_DEL_VID_CLR_DISC - SET
        OamNewRuleActClrVlanAddClrDisc = 25, //OAM_NEW_RULE_ACT_CLR_VLAN_ADD_CLR_DISC - Clear VLAN
        OamNewRuleActClrVlanDelClrDisc = 26, //OAM_NEW_RULE_ACT_CLR_VLAN_DEL_CLR_DISC - Clear VLAN
        OamNewRuleActClrVlanAddDelClrDisc= 27, //OAM_NEW_RULE_ACT_CLR_VLAN_ADD_DEL_CLR_DISC - Clear VLAN
        OamNewRuleActCpVlanCosClrDisc = 28, //OAM_NEW_RULE_ACT_CP_VLAN_COS_CLR_DISC - Copy field
        OamNewRuleActCpVlanVidClrDisc = 29, //OAM_NEW_RULE_ACT_CP_VLAN_VID_CLR_DISC - ...
        OamNewRuleActDiscardClrDisc = 30, //OAM_NEW_RULE_ACT_DISCARD_CLR_DISC - Discard
        OamNewRuleActReserve4 = 31, //OAM_NEW_RULE_ACT_RESERVE_4 - Reserve 4
        /// <summary>
        /// A count of the actions rather than an action. Valid new actions run 0 to 31.
        /// </summary>
        OamNumberRuleActions  = 32 //OAM_NUMBER_RULE_ACTIONS
    };

    public enum OnuRulesFlags : byte
    {
        None = 0,
        Volatile = 1, // OAM_RULE_VOLATILE - Volatile rule
    };

    public enum OamRuleDirection : byte
    {
        OamRuleDirDownstream  = 0,   // OAM_RULE_DIR_DOWNSTREAM - Downstream, rule in data path
        OamRuleDirUpstream = 1 // OAM_RULE_DIR_UPSTREAM - Upstream, rule in discovery processing
    };

    /// <summary>
    /// There is a gap after IpProtocal at 6. TelbezoEthCos is pinned to 10, which makes
    /// L3ProtocolType 11.
    /// </summary>
    public enum OnuFieldSelect: byte
    {
        Da,                    // PON_FIELD_SEL_DA,
        Sa,                    // PON_FIELD_SEL_SA,
        Llid,                  // PON_FIELD_SEL_LLID,
        EtherType,             // PON_FIELD_SEL_ETHER_TYPE,
        Vlan,                  // PON_FIELD_SEL_VLAN,
        UserFs,                // PON_FIELD_SEL_USER_FS,
        IpProtocal,            // PON_FIELD_SEL_IP_PROTOCOL,
        TelbezoEthCos = 10,        // PON_FIELD_SEL_TELBEZO_ETH_COS,
        L3ProtocolType           // PON_FIELD_SEL_L3_PROTOCOL_TYPE,           
    };

    /// <summary>
    /// Values 16 to 29 mostly mirror actions 2 to 13 with forwarding added, each offset by 16. For
    /// example, SetCos is 6 and SetCosForward is 22.
    /// </summary>
    public enum RuleAction: byte
    {
        ForwardUnaffected =    0,           //PON_RULE_ACTION_FWD_UNAFFECTED - Forward and...
        Reserved1 = 1,          //PON_RULE_ACTION_RESERVED_1
        SetDestination = 2,    //PON_RULE_ACTION_SET_DEST - ... Set Destination
        AddVlanTag = 3,       //PON_RULE_ACTION_ADD_VLAN_TAG - Add VLAN Tag
        DeleteVlanTag = 4,   //PON_RULE_ACTION_DEL_VLAN_TAG - Delete VLAN Tag
        SetVidAddVlanTag = 5,   //PON_RULE_ACTION_SET_VID_ADD_VLAN_TAG - Set
        SetCos = 6,            //PON_RULE_ACTION_SET_COS - Set COS
        DeleteTagAddTag = 7, //PON_RULE_ACTION_DEL_TAG_ADD_TAG - Delete Tag...
        DeleteTagAddTagSetVid = 8, //PON_RULE_ACTION_DEL_TAG_ADD_TAG_SET_VID - Delete
        ClearAddTag = 9,       //PON_RULE_ACTION_CLR_ADD_TAG - Clear and add...
        ClearDelTag = 10,      //PON_RULE_ACTION_CLR_DEL_TAG - Clear Del Tag
        ClearDelTagAndAddTag = 11, //PON_RULE_ACTION_CLR_DEL_TAG_AND_ADD_TAG
        CopyFieldToCos = 12, //PON_RULE_ACTION_CP_FIELD_TO_COS - Copy field...
        CopyFieldToVid = 13,   //PON_RULE_ACTION_CP_FIELD_TO_VID - Copy field...
        Discard = 14,          //PON_RULE_ACTION_DISCARD - Discard Packet
        Reserved2 = 15,        //PON_RULE_ACTION_RESERVED_2
        ForwardClearDiscard = 16,   //PON_RULE_ACTION_FWD_CLEAR_DISC
        Reserved3 = 17,        //PON_RULE_ACTION_RESERVED_3
        SetDestinationForward = 18, //PON_RULE_ACTION_SET_DEST_FORW Set Destination and forward packet.
        AddTagForward = 19, //PON_RULE_ACTION_ADD_TAG_FORW - Add Tag and forward packet
        DeleteTagForward = 20, //PON_RULE_ACTION_DEL_TAG_FORW - Delete Tag and forward packet
        SetVidAddTagForward = 21, //PON_RULE_ACTION_SET_VID_ADD_TAG_FORW - Set VID, add tag and forward packet.
        SetCosForward = 22, //PON_RULE_ACTION_SET_COS_FORW - Set COS and forward packet.
        DeleteTagAddTagReplaceTagForward = 23, //PON_RULE_ACTION_DEL_TAG_ADD_TAG_REPLACE_TAG_FORW Delete Tag, add tag, and Replace Tag and forward packet.
        DeleteTagAddTagSetVidForward = 24, //PON_RULE_ACTION_DEL_TAG_ADD_TAG_SET_VID_FORW Delete Tag, s add tag and set VID forward packet.
        ClearAddTagForward = 25, //PON_RULE_ACTION_CLR_ADD_TAG_FORW - Clear and add tag, and forward packet.
        ClearDelTagForward = 26, //PON_RULE_ACTION_CLR_DEL_TAG_FORW - Clear Del Tag, forward packet.
        ClearDelTagAndAddTagForward = 27, //PON_RULE_ACTION_CLR_DEL_TAG_AND_ADD_TAG_FORW - Clear Del Tag and add tag, and forward packet.
        CopyFieldToCosForward = 28, //PON_RULE_ACTION_CP_FIELD_TO_COS_FORW - Copy field to COS, forward packet.
        CopyFieldToVidForward = 29, //PON_RULE_ACTION_CP_FIELD_TO_VID_FORW - Copy field to VID, forward packet.
        Reserved4 = 30,        //PON_RULE_ACTION_RESERVED_4
        Reserved5 = 31         //PON_RULE_ACTION_RESERVED_5
    };

    public enum RuleOperator: byte
    {
        NeverMatch = 0, // PON_RULE_OP_NEVER_MATCH .- Rule never Match...
        FieldEqualToValue = 1, // PON_RULE_OP_EQ - Rule operator field equal to value
        FieldNotEqualToValue = 2, // PON_RULE_OP_NOT_EQ - Rule operator field not equal to value...
        FieldLessThanOrEqualToValue = 3, // PON_RULE_OP_LESS_EQ - Rule operator field less than of equal to value),
        FieldGreaterThanOrEqualToValue = 4,// PON_RULE_OP_GREATER_EQ - Rule operator field greater than or equal to value
        ExistsTrueIfFieldExistsValueIgnored = 5, // PON_RULE_OP_EXIST - Rule operator exist (True if the field exists value ignored)...
        NotExitsTrueIfFieldDoesNotExistValueIgnored = 6, // PON_RULE_OP_NOT_EXIST - Rule operator not exist (True if the field doesn't exist value ignored)...
        AlwaysMatch = 7 // PON_RULE_OP_ALWAYS_MATCH - Rule always match.
    };

  
    /// <summary>
    /// Uses the same branch numbers as OamVarBranch in the standard set.
    /// </summary>
    public enum BeltaraBranch : byte // OAM_BRANCH_BELTARA
    {
        OamBeltaraBranchTermination = 0,
        OamBeltaraBranchObject = 3,
        OamBeltaraBranchPackage = 4,
        OamBeltaraBranchNameBinding = 6,
        OamBeltaraBranchAttribute = 7,
        OamBeltaraBranchAction = 9
    }

    /// <summary>
    /// A 16-bit enum, but every action code fits in the range 0x80 to 0xad.
    /// </summary>
    public enum BeltaraActions: ushort // OAM_TKO_ACTION
    {
        OamExtActClearDynLearnTbl = 0x80,         // EPON_OAM_ACT_CLEAR_DYN_LEARN_TBL
        OamExtActAddStaticEntry = 0x81,           // EPON_OAM_ACT_ADD_STATIC_ENTRY
        OamExtActDelStaticEntry = 0x82,           // EPON_OAM_ACT_DEL_STATIC_ENTRY
        OamExtActClearUpFilterTbl = 0x83,         // EPON_OAM_ACT_CLEAR_UP_FILTER_TBL
        OamExtActClearDnFilterTbl = 0x84,          // EPON_OAM_ACT_CLEAR_DN_FILTER_TBL
        OamExtActAddRule = 0x85,                  // EPON_OAM_ACT_ADD_RULE
        OamExtActDelRule = 0x86,                  // EPON_OAM_ACT_DEL_RULE
        OamExtActResetOnu = 0x87,                 // EPON_OAM_ACT_RESET_ONU
        OamExtActClearStats = 0x88,               // EPON_OAM_ACT_CLEAR_STATS
        OamExtActGetGpioConfig = 0x89,            // EPON_OAM_ACT_GET_GPIO_CONFIG
        OamExtActSetGpioConfig = 0x8a,            // EPON_OAM_ACT_SET_GPIO_CONFIG
        OamExtActGetGpioValue = 0x8b,             // EPON_OAM_ACT_GET_GPIO_VALUE
        OamExtActSetGpioValue = 0x8c,             // EPON_OAM_ACT_SET_GPIO_VALUE
        OamExtActGetMdio   = 0x8d,                // EPON_OAM_ACT_GET_MDIO
        OamExtActSetMdio    = 0x8e,               // EPON_OAM_ACT_SET_MDIO
        OamExtActLoopbackEnable = 0x8f,           // EPON_OAM_ACT_LOOPBACK_ENABLE
        OamExtActLoopbackDisable = 0x90,          // EPON_OAM_ACT_LOOPBACK_DISABLE
        OamExtActClrUpClass   = 0x91,             // EPON_OAM_ACT_CLEAR_UP_CLASSFILE   
        OamExtActClrDnClass  = 0x92,              // EPON_OAM_ACT_CLEAR_DN_CLASSFILE    
        OamExtActSetQueueConfig  = 0x93,          // EPON_OAM_ACT_SET_QUEUE_CONFIG     
        OamExtActGetQueueConfig  = 0x94,          // EPON_OAM_ACT_GET_QUEUE_CONFIG
        OamExtActEraseNvs = 0x95,                 // ERASE_NVS
        OamExtActSetIgmpConfig = 0x96,            // EPON_OAM_ACT_SET_IGMP_CONFIG
        OamExtActGetIgmpConfig = 0x97,            // EPON_OAM_ACT_GET_IGMP_CONFIG
        OamExtActGetIpmcGroupInfo = 0x98,         // EPON_OAM_ACT_GET_IPMC_GROUP_INFO
        OamExtActDelIgmpGroup = 0x99,             // EPON_OAM_ACT_DEL_IGMP_GROUP
        OamExtActAddIgmpGroup = 0x9A,             // EPON_OAM_ACT_ADD_IGMP_GROUP
        OamExtActSetQueueRateControl = 0x9b,      // EPON_OAM_ACT_SET_Q_RATE_CONTROL
        OamExtActGetQueueRateControl = 0x9C,      // EPON_OAM_ACT_GET_Q_RATE_CONTROL
        OamExtActSetPortRateControl = 0x9D,       // EPON_OAM_ACT_SET_P_RATE_CONTROL
        OamExtActGetPortRateControl  = 0x9E,      // EPON_OAM_ACT_GET_P_RATE_CONTROL
        /// <summary>
        /// Two actions share the comment name EPON_OAM_ACT_SET_MDIO. They are distinct by value:
        /// 0x8e and 0x9F.
        /// </summary>
        OamExtActSetPhyAddrMdio = 0x9F,          //  EPON_OAM_ACT_SET_MDIO
        OamExtActGetPhyAddrMdio = 0xA0,          //  EPON_OAM_ACT_GET_MDIO
        OamExtActNewAddRule      =  0xA1,        //  EPON_OAM_ACT_NEW_ADD_RULE
        OamExtActOnuEnableUserTraffic = 0xA2,    // EPON_OAM_ACT_ENABLE_USER_TRAFFIC
        OamExtActOnuDisableUserTraffic = 0xA3,    // EPON_OAM_ACT_DISABLE_USER_TRAFFIC
        OamExtActSetDnBcastQueue = 0xA4,          // EPON_OAM_ACT_SET_DN_BCAST_QUEUE
        OamExtActGetDnBcastQueue = 0xA5,          // EPON_OAM_ACT_GET_DN_BCAST_QUEUE
        OamExtActSetOamRate = 0xA6,               // EPON_OAM_ACT_SET_OAM_RATE
        OamExtActGetOamRate = 0xA7,               // EPON_OAM_ACT_GET_OAM_RATE
        OamExtActSetLUEField = 0xA8,              // EPON_OAM_ACT_SET_LUE_FIELD
        OamExtActGetLUEField = 0xA9,              // EPON_OAM_ACT_GET_LUE_FIELD
        OamExtActGetLoadInfo = 0xAA,              // EPON_OAM_ACT_GET_LOAD_INFO
        OamExtActNewDelRule  =  0xAB,             // EPON_OAM_ACT_NEW_DEL_RULE (171 decimal)
        OamExtActClrUpUserRules = 0xac,           // EPON_OAM_ACT_CLEAR_UP_USER_CLASSFILE
        OamExtActClrDnUserRules = 0xad
    } ;
    /// <summary>
    /// Combinable qualifiers. For example, L2Da combined with Vid gives 3.
    /// </summary>
    [Flags]
    public enum ForwardingQualifer : ushort // OAM_FQ_
    {
        None      =    0,  // OAM_FQ_OPT_NONE
        L2Da   =       1,  // OAM_FQ_OPT_L2_DA Forwarding Database
        Vid    =       2,  // OAM_FQ_OPT_VID
        IpDa    =      4,  // OAM_FQ_OPT_IP_DA
        IpSa     =     8,  // OAM_FQ_OPT_IP_SA
        LogicalLink =  16, // OAM_FQ_OPT_LLID
    }
    /// <summary>
    /// One bit per port, from Port1 in bit 0 to Port8 in bit 7. None means no port is set.
    /// </summary>
    [Flags]
    public enum OnuIgmpGroupBitmap: byte // IGMP_BITMASK_
    {
        None       =   0,  // IGMP_BITMASK_NONE
        Port1      =   1,  // IGMP_BITMASK_PORT1
        Port2      =   2,  // IGMP_BITMASK_PORT2
        Port3      =   4,  // IGMP_BITMASK_PORT3
        Port4      =   8,  // IGMP_BITMASK_PORT4
        Port5      =  16,  // IGMP_BITMASK_PORT5
        Port6      =  32,  // IGMP_BITMASK_PORT6
        Port7      =  64,  // IGMP_BITMASK_PORT7
        Port8      =  128  // IGMP_BITMASK_PORT8
    }

    /// <summary>
    /// These are single bits and can be combined: a value of 3 disables snooping both downstream
    /// and upstream.
    /// </summary>
    public enum SnoopingOpts: byte
    {
        DisableDownstream = 1, // disable IGMP downstream snooping 
        DisableUpstream = 2 // disable IGMP upstream snooping 
    }


    /// <summary>
    /// Fallback for set-request attribute leaves that have no class of their own. The raw payload
    /// is kept as bytes.
    /// </summary>
    [OamBeltaraVarSetReqAttrLeafClassifier]
    public class UnknownBeltaraVarSetReqAttrLeaf : BeltaraExtSetReqAttr
    {
        // pads to 1 oam fragment size with variables
        [MessageField(PackAttributes.PadAtEnd | PackAttributes.ByteArray)]
        [CountFieldPrior("length", 128)]
        public byte[] val = new byte[0];
    }

    /// <summary>
    /// The response carries only the fields of the base action. No extra payload is read for this
    /// action.
    /// </summary>
    [OamBeltaraVarSetRespActionLeafClassifierAttribute(BeltaraActions.OamExtActAddIgmpGroup)]
    public class BeltaraVarSetRespActionAddIgmpGroup : BeltaraExtSetRespAction
    {
    };

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxMulticastFrames)]
    public class BeltaraExtGetResponseLeafTxMulticastFrames : BeltaraExtGetResponse
    {
        /// <summary>
        /// An unsigned 64-bit counter value for this leaf.
        /// </summary>
        [MessageField(PackAttributes.Uint64)]
        public UInt64 txMulticastFrames = 0;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxLaserVcc)]
    public class BeltaraExtGetResponseLeafTxLaserVcc : BeltaraExtGetResponse
    {
        [MessageField(PackAttributes.Uint64)]
        public UInt64 txLaserVcc = 0;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame512_1023)]
    public class BeltaraExtGetResponseLeafRxFrame512_1023 : BeltaraExtGetResponse
    {
        [MessageField(PackAttributes.Uint64)]
        public UInt64 rxFrame512_1023 = 0;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxBytesDelayed)]
    public class BeltaraExtGetResponseLeafRxBytesDelayed : BeltaraExtGetResponse
    {
        [MessageField(PackAttributes.Uint64)]
        public UInt64 rxBytesDelayed = 0;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxBytes)]
    public class BeltaraExtGetResponseLeafRxBytes : BeltaraExtGetResponse
    {
        [MessageField(PackAttributes.Uint64)]
        public UInt64 rxBytes = 0;
    }

    /// <summary>
    /// A get-request for this leaf has no body. The classifier value alone identifies which
    /// attribute is asked for.
    /// </summary>
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame64)]
    public class BeltaraVarGetReqAttrTxFrame64 : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame1024_1518)]
    public class BeltaraVarGetReqAttrRxFrame1024_1518 : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxErrFrameSummary)]
    public class BeltaraVarGetReqAttrRxErrFrameSummary : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrNvsScratchpad)]
    public class BeltaraVarGetReqAttrNvsScratchpad : BeltaraExtGetReqAttr
    {
    }

}
