/*
 * More empty get-request leaf classes. Each adds no fields, and its
 * OamBeltaraVarGetReqAttrLeafClassifier value is the only thing that distinguishes it.
 */
using AutoPacker;

namespace PrivaTo
{
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxFramesDropped)]
    public class BeltaraVarGetReqAttrRxFramesDropped : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame256_511)]
    public class BeltaraVarGetReqAttrRxFrame256_511 : BeltaraExtGetReqAttr
    {
    }

    /// <summary>
    /// TxFrame1024_1518 also has a get-response class, tagged with the separate response leaf
    /// attribute, so the same leaf value in both places does not clash.
    /// </summary>
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame1024_1518)]
    public class BeltaraVarGetReqAttrTxFrame1024_1518 : BeltaraExtGetReqAttr
    {
    }
  
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxCollisionExcessive)]
    public class BeltaraVarGetReqAttrTxCollisionExcessive : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxCrc8Errors)]
    public class BeltaraVarGetReqAttrRxCrc8Errors : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxMpcpRegister)]
    public class BeltaraVarGetReqAttrRxMpcpRegister : BeltaraExtGetReqAttr
    {
    }

    /// <summary>
    /// Paired with BeltaraExtGetResponseLeafRxBroadcastFrames, whose reply body is a single UInt64
    /// counter.
    /// </summary>
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxBroadcastFrames)]
    public class BeltaraVarGetReqAttrRxBroadcastFrames : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnTblSize)]
    public class BeltaraVarGetReqAttrDynLearnTblSize : BeltaraExtGetReqAttr
    {
    }
}
