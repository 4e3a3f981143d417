/*
 * Describes Beltara rule, name-binding and set-request TLVs for AutoPacker. An old-style rule is a
 * fixed header followed by numConds conditions. A name-binding get request is chosen by branch and
 * then by name. A set request on an unrecognised branch reads a leaf and a length before its value
 * bytes.
 */
using System;
using AutoPacker; 
using Utilities;

namespace PrivaTo
{
	public class BeltaraOldRuleSpecTlv : AutoPackable
	{
		[MessageField]	public OamRuleDirection dir;
		[MessageField]	public UInt16 port;
		[MessageField]	public UInt16 link;
		[MessageField]	public UInt16 queue;
		[MessageField]	public byte pri;
		[MessageField]	public OamRuleAction action;
		/// <summary>
		/// Holds the number of entries in cond; for example, 2 means two conditions follow.
		/// </summary>
		[MessageField, FieldIsCount]	public byte numConds;
		[MessageField]
		public OamOldRuleCondition[] cond = new OamOldRuleCondition[0];
	}

	public class OamOldRuleCondition : AutoPackable
	{
		[MessageField]	public OamRuleFields field;
		[MessageField]	public OamRuleOp op;
		[MessageField]
		public MacAddress val = MacAddress.Default;
	}

	[OamBeltaraVarGetReqClassifier(BeltaraBranch.OamBeltaraBranchNameBinding)]
	public class BeltaraExtGetReqNameBinding : BeltaraVarGetReqBase
	{
		[MessageField, ClassifiedBy(typeof(OamBeltaraVarGetReqNameBindingLeafClassifierAttribute))]
		public BeltaraNames name;

		[MessageField, FieldIsTlvLength(0, 128)]
		public byte length;
	}

	[OamBeltaraVarGetReqNameBindingLeafClassifier(BeltaraNames.OamNamePhyName)]
	public class BeltaraPortNameGetRequest : BeltaraExtGetReqNameBinding
	{
		[MessageField]
		public UInt16 port;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OamBeltaraVarGetReqNameBindingLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarGetReqNameBindingLeafClassifierAttribute(object classifier) : base(classifier)
		{}

		public OamBeltaraVarGetReqNameBindingLeafClassifierAttribute()
		{}
	}

	/// <summary>
	/// Tagged with no name value, so it stands for no single named entry; it keeps the bytes after
	/// the length as val.
	/// </summary>
	[OamBeltaraVarGetReqNameBindingLeafClassifier]
	public class BeltaraUnknownNameGetRequest : BeltaraExtGetReqNameBinding
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] val = new byte[0];
	}

	[OamBeltaraVarSetReqClassifier]
	public class BeltaraVarSetReqUnknownBranch : BeltaraVarSetReqBase
	{
		[MessageField, ClassifiedBy(typeof(OamBeltaraVarSetReqUnknownLeafClassifierAttribute))]
		public BeltaraLeafs leaf;

		[MessageField, FieldIsTlvLength(0)]
		public byte length;
	}

	[OamBeltaraVarSetReqUnknownLeafClassifier]
	public class BeltaraVarSetReqUnknownLeaf : BeltaraVarSetReqUnknownBranch
	{
		/// <summary>
		/// The element count comes from the earlier length field, which is named by string, so
		/// renaming length breaks this link; for example, length 4 reads four bytes.
		/// </summary>
		[MessageField, CountFieldPrior("length", 128)]
		public byte[] val = new byte[0];
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OamBeltaraVarSetReqUnknownLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamBeltaraVarSetReqUnknownLeafClassifierAttribute(object classifier) : base(classifier)
		{}

		public OamBeltaraVarSetReqUnknownLeafClassifierAttribute()
		{}
	}

	/// <summary>
	/// Each set-request leaf class appends its value after the header inherited from
	/// BeltaraExtSetReqAttr.
	/// </summary>
	[OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrMinMacLimit)]
	public class BeltaraVarSetReqAttrMinMacLimit : BeltaraExtSetReqAttr
	{
		/// <summary>
		/// Sent as two bytes after the inherited header.
		/// </summary>
		[MessageField]
		public UInt16 minLimit;
	}

	[OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnTblSize)]
	public class BeltaraVarSetReqAttrDynLearnTblSize : BeltaraExtSetReqAttr
	{
		/// <summary>
		/// Also two bytes, matching the UInt16 tableSize in the get response for the same leaf.
		/// </summary>
		[MessageField]
		public UInt16 size;
	}
}
