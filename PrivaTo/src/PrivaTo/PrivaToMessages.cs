/*
 * Extends the Beltara message tree with the set-request branch classifier and a few set-request
 * and set-response leaves. Each leaf class is chosen by the enum value in its classifier
 * attribute, drawn from BeltaraLeafs, BeltaraNames or BeltaraActions. Any public fields it has are
 * laid out by their MessageField attributes. Classes with empty bodies add nothing beyond their
 * base, so their attribute value is all that identifies them.
 */
using System;
using AutoPacker;
namespace PrivaTo
{
	#region Beltara extended OAM frame

	#region classifier specification
	/// <summary>
	/// Routes set-request variables by branch. The name-binding branch maps to BeltaraExtNameSet.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarSetReqClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarSetReqClassifierAttribute() : base()
		{}

		/// <summary>
		/// Receives a BeltaraBranch value as object, as the tag on BeltaraExtNameSet shows.
		/// </summary>
		public OamBeltaraVarSetReqClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}

	#endregion classifier specification
	#region beltara attribute set specific type definitions
	/// <summary>
	/// The flood option is a single byte, and nothing here checks its range.
	/// </summary>
	[OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrFloodUnknown)]
	public class BeltaraVarSetReqAttrFloodUnknown : BeltaraExtSetReqAttr
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte floodUnknownOpt;
	}
	#endregion beltara attribute set specific type definitions

	#region PrivaTo SetResp
	/// <summary>
	/// Set response for port names keeps the 16-bit port used by BeltaraPortNameSet, so both
	/// directions agree on its width.
	/// </summary>
	[OamBeltaraVarSetRespNameBindingLeafClassifier(BeltaraNames.OamNamePhyName)]
	public class BeltaraPortNameSetResponse : BeltaraExtSetRespNameBinding
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 port;		// port needs to be 16 bits in order to match Beltara own reply use of dynamic var bindng
								// instead of fixed 8 bits as in 802.3/ah 
	}

	/// <summary>
	/// The byte-wide PON fields match the user and network PON name get and set classes.
	/// </summary>
	[OamBeltaraVarSetRespNameBindingLeafClassifier(BeltaraNames.OamNameUserPon)]
	public class BeltaraUserPonNameSetResponse : BeltaraExtSetRespNameBinding
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte userPon;
	}

	[OamBeltaraVarSetRespNameBindingLeafClassifier(BeltaraNames.OamNameNetworkPon)]
	public class BeltaraNetworkPonNameSetResponse : BeltaraExtSetRespNameBinding
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte networkPon;
	}

	#region classifier specification
	/// <summary>
	/// Classifier attribute carried by the three name-binding set responses above, each with a
	/// BeltaraNames value.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class OamBeltaraVarSetRespNameBindingLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarSetRespNameBindingLeafClassifierAttribute() : base()
		{}

		public OamBeltaraVarSetRespNameBindingLeafClassifierAttribute(object classifier)
			: base(classifier)
		{ }
	}

	#endregion classifier specification

	#region beltara attribute set response specific type definitions
	/// <summary>
	/// These set responses carry no data of their own beyond BeltaraExtSetRespAttr.
	/// </summary>
	[OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrVlanEthertype)]
	public class BeltaraVarSetRespAttrVlanEthertype : BeltaraExtSetRespAttr
	{
	}

	[OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrEncryptKeyExpiryTime)]
	public class BeltaraVarSetRespAttrEncryptionExpiryTime : BeltaraExtSetRespAttr
	{
	}
	#endregion beltara attribute set response specific type definitions

	#region beltara extended oam action specific type definitions
	/// <summary>
	/// Load-information reply made of five pairs, each a 16-bit version followed by a 32-bit CRC:
	/// boot, personality, app0, app1 and diagnostic, in that order.
	/// </summary>
	[OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActGetLoadInfo)]
	public class BeltaraVarSetRespActionGetLoadInfo : BeltaraExtSetRespAction
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 bootVer;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt32 bootCrc;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 personalityVer;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt32 personalityCrc;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 app0Ver;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt32 app0Crc;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 app1Ver;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt32 app1Crc;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt16 diagnosticVer;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt32 diagnosticCrc;
	}
	#endregion beltara extended oam action specific type definitions

	#endregion PrivaTo SetRsp

	#endregion Beltara extended OAM frame
}
