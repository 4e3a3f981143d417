/*
 * Declares Beltara vendor OAM message variants as classes whose attributes name the branch, leaf,
 * name or action value each one stands for, so classification can pick the class that matches a
 * decoded value and then unpack its fields. Each family pairs a base class with an
 * ObjectClassifierAttribute subclass whose two constructors either carry a value or carry none.
 * Classes tagged with the argument-less form, such as BeltaraUnknownNameGet, hold their payload as
 * a raw byte array. Get requests and set responses are mostly empty bodies, because the attribute
 * value alone identifies them. The StandardOam namespace at the end adds a raw-byte class for
 * vendor-specific OAM.
 */
using StandardOam;
using PrivaTo;
using AutoPacker;
using System;
using Utilities;

namespace PrivaTo
{
	#region Vendor Definition
	/// <summary>
	/// Classifier attribute for attribute leaves inside set requests; AttributeUsage limits it to
	/// classes, and BeltaraVarSetReqAttrNetworkPonMap further down carries it.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarSetReqAttrLeafClassifierAttribute : ObjectClassifierAttribute
	{
		/// <summary>
		/// Passes no classifier value to ObjectClassifierAttribute; this is the form the
		/// argument-less tags in this file use.
		/// </summary>
		public OamBeltaraVarSetReqAttrLeafClassifierAttribute() : base()
		{}

		/// <summary>
		/// Takes the value as object, so the same attribute type works with whichever enum the
		/// tagged class uses, here BeltaraLeafs members.
		/// </summary>
		public OamBeltaraVarSetReqAttrLeafClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}

	/// <summary>
	/// Counterpart for attribute leaves in get requests; every BeltaraVarGetReqAttr class below
	/// carries it with a BeltaraLeafs value.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarGetReqAttrLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarGetReqAttrLeafClassifierAttribute() : base()
		{}

		public OamBeltaraVarGetReqAttrLeafClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}
	#endregion Vendor Definition

	#region Variable Definition
    /// <summary>
    /// Selected by the OamExtActGetIgmpConfig action; the request carries only an opaque byte
    /// string.
    /// </summary>
    [OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActGetIgmpConfig)]
	public class BeltaraVarSetReqActionGetIgmpConfig : BeltaraExtSetReqAction
	{	
		/// <summary>
		/// PREPEND_COUNT together with CountFieldPrior("length", 128) refers by string to a field
		/// named length, so that name must stay in step with the field it points to.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
		[CountFieldPrior("length", 128)]
		public byte[] val = new byte[0];
	}

	/// <summary>
	/// The threshold comes back as one byte, unlike the 64-bit counters in the neighbouring
	/// responses; BeltaraVarGetReqAttrTxDelayThreshold further down asks for the same leaf.
	/// </summary>
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxDelayThreshold)]
	public class BeltaraExtGetResponseLeafTxDelayThreshold : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte txDelayThreshold;
	}

    /// <summary>
    /// The counter responses from here on each add a single UInt64 and differ only in their leaf
    /// value and field name.
    /// </summary>
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxCollisionExcessive)]
	public class BeltaraExtGetResponseLeafTxCollisionExcessive : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txCollisionExcessive;
	}

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxBytes)]
	public class BeltaraExtGetResponseLeafTxBytes : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txBytes;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxErrFramePeriods)]
	public class BeltaraExtGetResponseLeafRxErrFramePeriods : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 rxErrFramePeriods;
	}
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxBytesDropped)]
	public class BeltaraExtGetResponseLeafRxBytesDropped : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 rxBytesDropped;
	}

	/// <summary>
	/// data has no initializer, so it stays null until assigned, unlike the empty arrays used for
	/// the other byte payloads here.
	/// </summary>
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrNvsScratchpad)]
	public class BeltaraExtGetResponseLeafNvsScratchPad : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE)]
		public byte[] data;
	}
	#endregion Variable Definition

	#region Beltara Get/Set/NameGet/NameSet/GetResp/SetResp/Pon Mgmt
	/// <summary>
	/// Name-binding get. The length field uses the same 0, 128 arguments as the set and response
	/// forms, and each subclass below adds exactly one payload field after it.
	/// </summary>
	[OamBeltaraVariableGetClassifier(BeltaraBranch.OamBeltaraBranchNameBinding)]
	public class BeltaraExtNameGet : BeltaraVariableGetBase
	{
		/// <summary>
		/// Decoding looks up obj against classes marked with OamBeltaraVarNameGetClassifier. A name
		/// value with no matching class falls to BeltaraUnknownNameGet.
		/// </summary>
		[ClassifiedBy(typeof(OamBeltaraVarNameGetClassifierAttribute))]		// Beltara extended get branch classifier
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public BeltaraNames obj;

		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		[FieldIsTlvLength(0, 128)]
		public byte length;                                                   // used at send side
	}

	/// <summary>
	/// Tagged with the argument-less classifier; whatever follows length is kept whole in val,
	/// which starts empty rather than null.
	/// </summary>
	[OamBeltaraVarNameGetClassifier]                                //  leaf classifier
	public class BeltaraUnknownNameGet: BeltaraExtNameGet
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE )]
		public byte[] val = new byte[0];
	}

	[OamBeltaraVarNameGetClassifier(BeltaraNames.OamNamePhyName)]
	public class BeltaraPortNameGet: BeltaraExtNameGet
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 port;		// port needs to be 16 bits in order to match Beltara own reply use of dynamic var bindng
								// instead of fixed 8 bits as in 802.3/ah 
	}

	/// <summary>
	/// User PON names carry a single byte, half the width of the port form above.
	/// </summary>
	[OamBeltaraVarNameGetClassifier(BeltaraNames.OamNameUserPon)]
	public class BeltaraUserPonNameGet: BeltaraExtNameGet
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte userPon;
	}

	/// <summary>
	/// Same one-byte shape as the user PON form, selected by OamNameNetworkPon instead.
	/// </summary>
	[OamBeltaraVarNameGetClassifier(BeltaraNames.OamNameNetworkPon)]
	public class BeltaraNetworkPonNameGet: BeltaraExtNameGet
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte networkPon;
	}

	/// <summary>
	/// Read through the ClassifiedBy on BeltaraExtNameGet.obj; the leaf classes in this region pass
	/// BeltaraNames members to it.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarNameGetClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarNameGetClassifierAttribute() : base()
		{}

		public OamBeltaraVarNameGetClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}

	/// <summary>
	/// Set-side twin of BeltaraExtNameGet with the same obj and length fields, but its leaves are
	/// looked up through OamBeltaraVarNamesetClassifierAttribute.
	/// </summary>
	[OamBeltaraVarSetReqClassifier(BeltaraBranch.OamBeltaraBranchNameBinding)]
	public class BeltaraExtNameSet : BeltaraVarSetReqBase
	{
		[ClassifiedBy(typeof(OamBeltaraVarNamesetClassifierAttribute))]		// Beltara extended Set branch classifier
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public BeltaraNames obj;

		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		[FieldIsTlvLength(0, 128)]
		public byte length;
	}

	/// <summary>
	/// Set-side counterpart of BeltaraUnknownNameGet, tagged with the argument-less classifier and
	/// keeping the rest as raw bytes.
	/// </summary>
	[OamBeltaraVarNamesetClassifier]
	public class BeltaraUnknownNameSet : BeltaraExtNameSet
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE)]
		public byte[] val = new byte[0];
	}
	/// <summary>
	/// Same 16-bit port layout as the get form, so a port name round-trips between get and set.
	/// </summary>
	[OamBeltaraVarNamesetClassifier(BeltaraNames.OamNamePhyName)]
	public class BeltaraPortNameSet : BeltaraExtNameSet
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 port;		// port needs to be 16 bits in order to match Beltara own reply use of dynamic var bindng
								// instead of fixed 8 bits as in 802.3/ah 
	}

	[OamBeltaraVarNamesetClassifier(BeltaraNames.OamNameUserPon)]
	public class BeltaraUserPonNameSet : BeltaraExtNameSet
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte userPon;
	}

	[OamBeltaraVarNamesetClassifier(BeltaraNames.OamNameNetworkPon)]
	public class BeltaraNetworkPonNameSet : BeltaraExtNameSet
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte networkPon;
	}

	/// <summary>
	/// Classifier attribute read through the ClassifiedBy on BeltaraExtNameSet.obj.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarNamesetClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarNamesetClassifierAttribute() : base()
		{}

		public OamBeltaraVarNamesetClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}

	/// <summary>
	/// Response-side copy of the name-binding layout; its subclasses mirror the get and set leaves
	/// one for one: unknown, port, user PON and network PON.
	/// </summary>
	[OamBeltaraVariableGetResponseClassifier(BeltaraBranch.OamBeltaraBranchNameBinding)]
	public class BeltaraExtNameGetResponse : BeltaraVariableGetResponseBase
	{
		[ClassifiedBy(typeof(OamBeltaraVarNameGetResponseClassifierAttribute))]
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public BeltaraNames obj;

		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		[FieldIsTlvLength(0, 128)]
		public byte length;
	}

	/// <summary>
	/// Argument-less response leaf holding whatever follows length as raw bytes.
	/// </summary>
	[OamBeltaraVarNameGetResponseClassifier]
	public class BeltaraUnknownNameGetResponse : BeltaraExtNameGetResponse
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE)]
		public byte[] val = new byte[0];
	}

	[OamBeltaraVarNameGetResponseClassifier(BeltaraNames.OamNamePhyName)]
	public class BeltaraPortNameGetResponse : BeltaraExtNameGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 port;		// port needs to be 16 bits in order to match Beltara own reply use of dynamic var bindng
								// instead of fixed 8 bits as in 802.3/ah 
	}

	[OamBeltaraVarNameGetResponseClassifier(BeltaraNames.OamNameUserPon)]
	public class BeltaraUserPonNameGetResponse : BeltaraExtNameGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte userPon;
	}

	[OamBeltaraVarNameGetResponseClassifier(BeltaraNames.OamNameNetworkPon)]
	public class BeltaraNetworkPonNameGetResponse : BeltaraExtNameGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte networkPon;
	}

	/// <summary>
	/// Classifier attribute read when classifying BeltaraExtNameGetResponse.obj.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarNameGetResponseClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarNameGetResponseClassifierAttribute() : base()
		{}

		public OamBeltaraVarNameGetResponseClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}
	#endregion Beltara Get/Set/NameGet/NameSet/GetResp/SetResp/Pon Mgmt

	#region Beltara Extended Attributes
	/// <summary>
	/// Set response for the ONU IGMP VLAN leaf; it adds no fields, so it carries only what
	/// BeltaraExtSetRespAttr declares.
	/// </summary>
	[OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrOnuIgmpVlan)]
	public class BeltaraVarSetRespAttrOnuIgmpVlan : BeltaraExtSetRespAttr
	{
	}

	/// <summary>
	/// networkEponPorts is the only field and is flagged FILL_TO_END rather than counted, unlike
	/// the length-counted byte arrays in the action requests below.
	/// </summary>
	[OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrNetworkPonMap)]
	public class BeltaraVarSetReqAttrNetworkPonMap : BeltaraExtSetReqAttr
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.FILL_TO_END)]
		public byte[] networkEponPorts = new byte[0];
	}
	[OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnTblSize)]
	public class BeltaraVarSetRespAttrDynLearnTblSize : BeltaraExtSetRespAttr
	{
	}

	/// <summary>
	/// MPCP counters follow the same single-UInt64 response shape as the other counters.
	/// </summary>
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxMpcpReport)]
	public class BeltaraExtGetResponseLeafTxMpcpReport : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txMpcpReport;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxMpcpRegAck)]
	public class BeltaraExtGetResponseLeafTxMpcpRegAck : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txMpcpRegAck;
	}
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrames)]
	public class BeltaraExtGetResponseLeafTxFrames : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txFrames;
	}
	#region TxFrameCounters
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame65_127)]
	public class BeltaraExtGetResponseLeafTxFrame65_127 : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txFrame65_127;
	}
	#endregion TxFrameCounters

	#region StatsCounter
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxCollisionSingle)]
	public class BeltaraExtGetResponseLeafTxCollisionSingle : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 txCollisionSingle;
	}
	#endregion StatsCounter

	/// <summary>
	/// Counter get requests add no fields; the BeltaraLeafs value in the attribute is the only
	/// thing that tells them apart.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxUnicastFrames)]
	public class BeltaraVarGetReqAttrTxUnicastFrames : BeltaraExtGetReqAttr
	{
	}
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxPauseFrames)]
	public class BeltaraVarGetReqAttrTxPauseFrames : BeltaraExtGetReqAttr
	{
	}

	#region NewFilterTable
	/// <summary>
	/// Filter table request with no fields of its own, selected by OamNewExtAttrUpFilterTbl.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamNewExtAttrUpFilterTbl)]
	public class BeltaraVarGetReqAttrNewUpFilterTbl : BeltaraExtGetReqAttr
	{
	}
	#endregion NewFilterTable

	#region Threshold
	/// <summary>
	/// The Rx and Tx delay threshold requests pair with one-byte responses:
	/// BeltaraExtGetResponseLeafRxDelayThreshold just below, and the Tx one near the top of the
	/// file.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxDelayThreshold)]
	public class BeltaraVarGetReqAttrRxDelayThreshold : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxDelayThreshold)]
	public class BeltaraVarGetReqAttrTxDelayThreshold : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxDelayThreshold)]
	public class BeltaraExtGetResponseLeafRxDelayThreshold : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte rxDelayThreshold;
	}
	#endregion Threshold

	#region Length/Error and Discarded frames
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrLenErrorDiscard)]
	public class BeltaraVarGetReqAttrLenErrorDiscard : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxOversizeFrames)]
	public class BeltaraExtGetResponseLeafRxOversizedFrames : BeltaraExtGetResponse
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 rxOversizedFrames;
	}
	#endregion Length/Error and Discarded frames

	#region Dynamic mac learning
	/// <summary>
	/// Dynamic MAC table request with an empty body, like the other get requests.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynMacTbl)]
	public class BeltaraVarGetReqAttrDynMacTbl : BeltaraExtGetReqAttr
	{
	}
	#endregion Dynamic mac learning
	#endregion Beltara Extended Attributes

	#region Beltara Action
	/// <summary>
	/// Action request tagged with the argument-less action classifier; it keeps the payload as a
	/// length-counted byte string, the same layout as the erase and IGMP-config requests.
	/// </summary>
	[OamBeltaraVarSetReqActionLeafClassifier]
	public class BeltaraVarSetReqActionUnknown : BeltaraExtSetReqAction
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
		[CountFieldPrior("length", 128)]
		public byte[] val = new byte[0];
	}

	[OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActEraseNvs)]
	public class BeltaraVarSetReqActionEraseNvs : BeltaraExtSetReqAction
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
		[CountFieldPrior("length", 128)]
		public byte[] val = new byte[0];
	}

	/// <summary>
	/// Rule deletion sends an AdvOnuOamRule array flagged PREPEND_COUNT but with no CountFieldPrior
	/// reference, unlike the byte-array actions.
	/// </summary>
	[OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActNewDelRule)]
	public class BeltaraVarSetReqActionDelRule : BeltaraExtSetReqAction
	{
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
		public AdvOnuOamRule[] rules = new AdvOnuOamRule[0];
	}
	
	/// <summary>
	/// Clear-statistics takes no arguments; the class adds nothing to BeltaraExtSetReqAction.
	/// </summary>
	[OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActClearStats)]
	public class BeltaraVarSetReqActClearStats : BeltaraExtSetReqAction
	{
	}

	/// <summary>
	/// Uses an explicit IS_COUNT byte before grps instead of PREPEND_COUNT, so at most 255 groups
	/// fit.
	/// </summary>
	[OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActAddIgmpGroup)]
	public class BeltaraVarSetReqActionAddIgmpGroup : BeltaraExtSetReqAction
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN | AutoPackAttributes.IS_COUNT)]
		public byte groupCount;

		[MessageField(AutoPackAttributes.BY_VALUE |
		 AutoPackAttributes.WORD_ALIGN)]
		public OnuIgmpGroupNoVid[] grps = new OnuIgmpGroupNoVid[0];
	}

	/// <summary>
	/// One IGMP group entry: a port bitmap followed by the group address, both flagged
	/// BY_CLASS_REF.
	/// </summary>
	public class OnuIgmpGroupNoVid : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_CLASS_REF)]
		public OnuIgmpGroupBitmap ports;

		[MessageField(AutoPackAttributes.BY_CLASS_REF)]
		public IpAddress grp = IpAddress.Default;

		public OnuIgmpGroupNoVid() { }

		public OnuIgmpGroupNoVid( IpAddress grp, OnuIgmpGroupBitmap ports, VlanTag vlan )
		{
			this.grp = grp;
			this.ports = ports;
		}
	}
	#endregion Beltara Action
}// namespace PrivaTo

namespace StandardOam
{
	#region Vendor OAM tree walking representation
	// OAM messages use linear format with Opcode follows Oam Code
	[VendorSpecOamClassifier]
    public class DefaultVendorSpec : VendorExtendedOam
    {
        /// <summary>
        /// Holds the whole vendor-specific body as raw bytes and starts empty; the class is tagged
        /// with the argument-less VendorSpecOamClassifier.
        /// </summary>
        [MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE)]
        public byte[] val = new byte[0];
    }

	/// <summary>
	/// Classifier attribute for vendor-specific OAM, with the same two constructors as the Beltara
	/// classifier attributes.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class VendorSpecOamClassifierAttribute : ObjectClassifierAttribute
	{
		public VendorSpecOamClassifierAttribute() : base()
		{}

		public VendorSpecOamClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}
	#endregion Vendor OAM tree walking representation
}// namespace StandardOam
