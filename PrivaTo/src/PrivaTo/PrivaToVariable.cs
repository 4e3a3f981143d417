/*
 * Adds get-request leaves, the set-request frame and a port enable set response to the Beltara
 * message tree. A set request holds its variables as an array of BeltaraVarSetReqBase, whose
 * concrete classes come from the set-request classifier.
 */
using AutoPacker;

namespace PrivaTo
{
	#region PrivaTo variable

	#region beltara attribute get specific type definitions
	/// <summary>
	/// Empty get requests; only the BeltaraLeafs value in the attribute selects them.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrVlanEthertype)]
	public class BeltaraVarGetReqAttrVlanEthertype : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrArpReplicateDest)]
	public class BeltaraExtGetReqAttrArpReplicateDest : BeltaraExtGetReqAttr
	{
	}
	#endregion beltara attribute get specific type definitions

	#endregion PrivaTo variable

	#region PrivaTo SetReq
	[BeltaraVendorExtendedClassifier(BeltaraOpCode.SetRequest)]
	public class BeltaraVariableSetRequest : BeltaraVendorExtendedBase
	{
		/// <summary>
		/// Typed by the base class, so each element may be any set-request variant such as
		/// BeltaraExtNameSet; starts as an empty array.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
		public BeltaraVarSetReqBase[] vars = new BeltaraVarSetReqBase[0];
	}
	#endregion

	#region PrivaTo Variable Get and Set specifics
	[OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrEnableDisablePort)]
	public class BeltaraVarSetRespAttrEnableDisablePort : BeltaraExtSetRespAttr
	{
		/// <summary>
		/// Counted against a field named length like the action byte arrays, but passes 134 as the
		/// second CountFieldPrior argument instead of 128.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
		[CountFieldPrior("length", 134)]
		public byte[] val = new byte[0];
	}
	#endregion PrivaTo Variable Get and Set specifics
}// namespace PrivaTo
