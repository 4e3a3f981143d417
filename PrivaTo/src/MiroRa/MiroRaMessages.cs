/*
 * Holds the byte and ushort codes of an operator-specific OAM extension: branches, leaf
 * identifiers, opcodes, port ids, multicast, VLAN and classification operations, and bit masks for
 * queues and services. The enums hold values only, and those numbers are what gets encoded, so
 * renumbering a member changes the message on the wire. DefaultTelbezoVendorExtended is a
 * vendor-extended message tagged with the classifier attribute in its argument-free form, and it
 * carries its payload as one padded byte array.
 */
using System;

using Utilities;

using AutoPacker;

namespace MiroRa
{
    // TELBEZO Opcodes - note that 0x00 is not in the telbezo standard as a defined type, but will    
    // be used internally as a demux for registered leaves.
    public enum TelbezoBranch: byte
    {
        OamTelbezoBranchTermination = 0x00,
        /// <summary>
        /// Attribute and action use 0x07 and 0x09, the same numbers as OamBranchAttribute and
        /// OamBranchAction in the standard set, and the extended forms at 0xc7 and 0xc9 are those
        /// numbers plus 0xc0.
        /// </summary>
        OamTelbezoBranchAttribute = 0x07,
        OamTelbezoBranchAction  = 0x09,
        OamTelbezoBranchManageObject = 0x36,
        OamTelbezoBranchExtAttribute = 0xc7,
        OamTelbezoBranchExtAction = 0xc9,
        /// <summary>
        /// This is one above the highest defined branch, 0xc9.
        /// </summary>
        OamTelbezoBranchMax = 0xca
    };


    /// <summary>
    /// Each queue owns one bit, lowest bit first, so queues 0 and 3 together give 0x01 | 0x08 =
    /// 0x09.
    /// </summary>
    [Flags]
    public enum ReportBitMap : byte
    {
        Q0  = 0x01,
        Q1  = 0x02,
        Q2  = 0x04,
        Q3  = 0x08,
        Q4  = 0x10,
        Q5  = 0x20,
        Q6  = 0x40,
        Q7  = 0x80
    }

    /// <summary>
    /// Values 0 to 2 line up with TelbezoMcastLabel's McastDaMacOnly, McastDaMacVid and
    /// McastDaMacSaMac.
    /// </summary>
    public enum MulticastControlType : byte
    {
        GrpDa = 0,
        GrpDaVlan = 1,
        GrpDaSa = 2
    }

    /// <summary>
    /// Delete 0, add 1, clear 2 and list 3 follow the same numbering as OamTelbezoMcastGroupOp and
    /// TelbezoClassificationOperation.
    /// </summary>
    public enum OamTelbezoMcastVlanOp : byte
    {
        OamTelbezoMcastVlanDel = 0x00,
        OamTelbezoMcastVlanAdd = 0x01,
        OamTelbezoMcastVlanClear = 0x02,
        OamTelbezoMcastVlanList = 0x03
    }

    public enum OamTelbezoMcastGroupOp : byte
    {
        OamTelbezoMcastGroupDel = 0x00,
        OamTelbezoMcastGroupAdd = 0x01,
        OamTelbezoMcastGroupClear = 0x02,
        OamTelbezoMcastGroupList = 0x03
    }

    /// <summary>
    /// The high bits give the port kind and the low bits the index, with Ethernet at plain 1 to 3,
    /// VoIP ports at 0x80 and up, and EOne ports at 0xC0 and up. For example, Voip2 is 0x80 + 1 =
    /// 0x81 and EOne3 is 0xC0 + 2 = 0xC2.
    /// </summary>
    public enum TelbezoPortIds : byte
    {
        Epon = 0,
        Eth1 = 1,
        Eth2 = 2,
        Eth3 = 3,      
        Voip1 = 0x80,
        Voip2 = 0x81,
        Voip3 = 0x82,
        EOne1 = 0xC0,
        EOne2 = 0xC1,
        EOne3 = 0xC2
    }
    
    public enum OamTelbezoVlanMode : byte
    {
        OamTelbezoVlanTransparent = 0x00,
        OamTelbezoVlanTag = 0x01,
        OamTelbezoVlanTranslation = 0x02,
        OamTelbezoVlanAggregate = 0x03,
        OamTelbezoVlanTrunk = 0x04,
        OamTelbezoVlanSpecialTransparent = 0xff,
        /// <summary>
        /// The short names are aliases with the same values as the long ones, so either spelling
        /// compares equal, and ToString on such a value may return either name.
        /// </summary>
        Transparent = OamTelbezoVlanTransparent, Tag = OamTelbezoVlanTag, Translation = OamTelbezoVlanTranslation,
        Aggregation = OamTelbezoVlanAggregate, Trunk = OamTelbezoVlanTrunk, SpecialTransparent = OamTelbezoVlanSpecialTransparent,
    }

    public enum TelbezoMcastLabel : byte
    {
        McastDaMacOnly = 0,
        McastDaMacVid = 1,
        McastDaMacSaMac = 2
    }

    /// <summary>
    /// Services combine as bits, so GePort with Voip gives 0x05.
    /// </summary>
    [Flags]
    public enum TelbezoServicesSupported : byte
    {
        GePort = 0x01,
        FePort = 0x02,
        Voip = 0x04,
        Tdm = 0x08
    }

    public enum TelbezoOpCode: byte
    {
        /// <summary>
        /// For ExtVar and Set, the response code is the request code plus one: 0x01 then 0x02, and
        /// 0x03 then 0x04.
        /// </summary>
        ExtVarRequest = 0x01,
        ExtVarResp = 0x02,
        SetRequest = 0x03,
        SetResp = 0x04,
        FileReadRequest = 0x05,
        FileWriteRequest = 0x06,
        FileTxData = 0x07,
        FileTxAck = 0x08,
        Churning = 0x09,
        Dba = 0x0A
        , ExtVarResponse = ExtVarResp
    }

    /// <summary>
    /// Numbering starts at 1 and no member is 0, so a default-initialised FecState holds a value
    /// with no name.
    /// </summary>
    public enum FecState: byte
    {
        Unknown = 1,
        Supported = 2,
        NotSupported = 3
    }

    public enum TelbezoFlowControlModes: byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum PhyState: byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum TelbezoClassificationOperation: byte
    {
        Delete = 0, // OamTelbezoClassificationDelete
        Add = 1, // OamTelbezoClassificationAdd
        Clear = 2, // OamTelbezoClassificationClear
        List = 3, //OamTelbezoClassificationList
    };

    /// <summary>
    /// Members take implicit values 0 to 7 in declaration order, so inserting or reordering one
    /// shifts every value after it.
    /// </summary>
    public enum TelbezoRuleOperator: byte
    {
        NeverMatch, // OamTelbezoClassNeverMatch,".
        Equal, //OamTelbezoClassEqualToValue".
        NotEqual, // OamTelbezoClassNotEqualToValue".
        Lteq, //OamTelbezoClassLessThanOrEqualToValue".
        Gteq,// OamTelbezoClassGreaterThanOrEqualToValue".
        Exist,
        NotExist,
        AlwaysMatch
    };

    /// <summary>
    /// Values are implicit: Da 0 through DestPort 11, then Ipv4v6 12 through Ipv6NextHeader 18. The
    /// IpdaV6 names alias those last seven without adding new values.
    /// </summary>
    public enum TelbezoFieldSelect: byte
    {
        Da, // OamTelbezoFieldDA".
        Sa, //OamTelbezoFieldSA".
        VlanPri, // OamTelbezoFieldVlanCos".
        VlanId, // OamTelbezoFieldVlanId".
        EthType, // OamTelbezoFieldEthernetType".
        DestIp, //OamTelbezoFieldIpv4DestIp".
        SourceIp, // OamTelbezoFieldIpv4SourceIp".
        IpType, // OamTelbezoFieldIpType".
        IpTos, // OamTelbezoFieldIpTos".
        IpPrec, // OamTelbezoFieldIpPrecedence".
        SourcePort, //OamTelbezoFieldSourcePort".
        DestPort, //OamTelbezoFieldDestPort".
        Ipv4v6,
        Ipv6FlowLabel,
        Ipv6Dest,
        Ipv6Src,
        Ipv6DestPrefix,
        Ipv6SrcPrefix,
        Ipv6NextHeader
        , IpdaV6 = Ipv4v6, IpdaV6Flow = Ipv6FlowLabel, IpdaV6Dest = Ipv6Dest, IpdaV6Src = Ipv6Src,
        IpdaV6DestPrefix = Ipv6DestPrefix, IpdaV6SrcPrefix = Ipv6SrcPrefix, IpdaV6NextHeader = Ipv6NextHeader
    }

    /// <summary>
    /// Implicit values 0 to 3 pair each request with the next number as its response: get 0 and 1,
    /// set 2 and 3.
    /// </summary>
    public enum TelbezoDbaCode : byte 
    {
        GetRequest = 0,
        GetResp,
        SetRequest,
        SetResp,
    }

    public enum TelbezoChurningCodes :byte
    {
        NewKeyRequest= 0,
        NewChurningKey,
    }
    //leaf values used as unique identifiers for derived classes that specify a leaf in a TLV stream
    public enum TelbezoLeafs: ushort
    {
        OamTelbezoLeafEnd = 0,
        OamTelbezoAttrOnuSn = 0x0001,
        OamTelbezoAttrFirmwareVer = 0x0002,
        OamTelbezoAttrChipsetId = 0x0003, // multi-field
        OamTelbezoAttrOnuCap = 0x0004, // multi-field
        OamTelbezoLinkState = 0x0011,
        OamTelbezoAttrEthPortPause = 0x0012,
        OamTelbezoAttrEthPortPolice = 0x0013,
        OamTelbezoAttrVoipPort = 0x0014,
        OamTelbezoAttrE1Port = 0x0015,
        OamTelbezoAttrVlan = 0x0021,
        OamTelbezoAttrClassMarking = 0x0031, // multi-field
        OamTelbezoAttrMcastVlan = 0x0041,
        OamTelbezoAttrMcastStrip = 0x0042,
        OamTelbezoAttrMcastSwitch = 0x0043,
        OamTelbezoAttrMcastCtrl = 0x0044,
        OamTelbezoAttrGroupMax = 0x0045,
        OamTelbezoAttrMac = 0x0046, // multi-field
        /// <summary>
        /// These codes reuse standard OAM leaf numbers: 0x25, 0x4f, 0x52 and 0x53 equal
        /// OamAttrPhyAdminState, OamAttrAutoNegAdminState, OamAttrAutoNegLocalTech and
        /// OamAttrAutoNegAdTech, and 0x0139 equals OamAttrFecAbility.
        /// </summary>
        OamTelbezoPhyAdminState = 0x25,
        OamTelbezoAutoNegAdminState   = 0x4f,
        OamTelbezoAutoNegLocalTechnologyAbility = 0x0052,
        OamTelbezoAutoNegAdvertisedTechnologyAbility = 0x0053,
        OamTelbezoFecAbility          = 0x0139
    }

    public enum TelbezoManageObjectLeafs: ushort
    {
        PortInstance       = 0x0001
    }

    /// <summary>
    /// Uses the classifier's argument-free form, unlike the classes elsewhere that are keyed by a
    /// specific code. val starts as an empty array, so a locally built instance begins with no
    /// payload bytes.
    /// </summary>
    [TelbezoVendorExtendedClassifier]
    public class DefaultTelbezoVendorExtended : TelbezoVendorExtendedBase
    {
        // pads to 1 oam fragment size with variables
        [MessageField(PackAttributes.PadAtEnd | PackAttributes.ByteArray)]
        public byte[] val = new byte[0];

        public DefaultTelbezoVendorExtended()
            : base()
        {
        }
    }

    /// <summary>
    /// Both constructors forward to ObjectClassifierAttribute, one with a classifier value and one
    /// without, and AttributeUsage limits the attribute to classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TelbezoVendoreExtendedDbaClassifierAttribute : ObjectClassifierAttribute
    {
        public TelbezoVendoreExtendedDbaClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public TelbezoVendoreExtendedDbaClassifierAttribute() : base()
        {
        }
    }

    /// <summary>
    /// It has the same shape as the DBA classifier above, and DefaultTelbezoVendorExtended uses its
    /// parameterless form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TelbezoVendorExtendedClassifier : ObjectClassifierAttribute
    {
        public TelbezoVendorExtendedClassifier(object classifier)
            : base(classifier)
        {
        }

        public TelbezoVendorExtendedClassifier()
            : base()
        {
        }
    }




}
