/*
 * Maps Beltara attribute leaves to get-request classes. Every class here is empty: a get request
 * is the header inherited from BeltaraExtGetReqAttr with no fields after it. Each class exists so
 * that the leaf value given in its classifier attribute resolves to a type.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
	/// <summary>
	/// Adding a leaf to get requests takes only a new empty class tagged with that BeltaraLeafs
	/// value.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame65_127)]
	public class BeltaraVarGetReqAttrRxFrame65_127 : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxErrFramePeriods)]
	public class BeltaraVarGetReqAttrRxErrFramePeriods : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxBytesDropped)]
	public class BeltaraVarGetReqAttrrRxBytesDropped : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxMpcpReport)]
	public class BeltaraVarGetReqAttrTxMpcpReport : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxCollisionSingle)]
	public class BeltaraVarGetReqAttrTxCollisionSingle : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxCollisionLate)]
	public class BeltaraVarGetReqAttrTxCollisionLate : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxFrames)]
	public class BeltaraVarGetReqAttrTxFrames : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxBytes)]
	public class BeltaraVarGetReqAttrTxBytes : BeltaraExtGetReqAttr
	{
	}

	/// <summary>
	/// RxOamFrame, RxMulticastFrames and LacpDest also have get-response classes, which read the
	/// counter or bitmap these requests ask for.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxOamFrame)]
	public class BeltaraVarGetReqAttrRxOamFrame : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxMulticastFrames)]
	public class BeltaraVarGetReqAttrRxMulticastFrames : BeltaraExtGetReqAttr
	{
	}

	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame1519Plus)]
	public class BeltaraVarGetReqAttrRxFrame1519Plus : BeltaraExtGetReqAttr
	{
	}

	/// <summary>
	/// The response class for this leaf reads a two-byte destination bitmap.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrLacpDest)]
	public class BeltaraVarGetReqAttrLacpDest : BeltaraExtGetReqAttr
	{
	}

	/// <summary>
	/// Names are kept as they stand, including the extra letter in
	/// BeltaraVarGetReqAttrrRxBytesDropped; renaming a class does not change the wire format.
	/// </summary>
	[OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearningMode)]
	public class BeltaraVarGetReqAttrDynLearningMode : BeltaraExtGetReqAttr
	{
	}
}
