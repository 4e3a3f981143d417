/*
 * Tags four get-request attribute classes with the leaf value that selects each; none adds fields,
 * so the inherited BeltaraExtGetReqAttr layout is the whole message and only the leaf differs.
 */
using AutoPacker;

namespace PrivaTo
{
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamNewExtAttrUpFilterTbl)]
    public class BeltaraVarGetReqAttrUpFilterTbl : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxLaserBias)]
    public class BeltaraVarGetReqAttrTxLaserBias : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxLengthErr)]
    public class BeltaraVarGetReqAttrRxLengthErr : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrFecMode)]
    public class BeltaraVarGetReqAttrFecMode : BeltaraExtGetReqAttr
    {
    }
}
