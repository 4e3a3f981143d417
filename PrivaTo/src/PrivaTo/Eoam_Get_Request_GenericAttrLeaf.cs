/*
 * Declares get-request leaves as empty subclasses of BeltaraExtGetReqAttr. Each is tied to one
 * BeltaraLeafs value only through its OamBeltaraVarGetReqAttrLeafClassifier attribute, so a
 * request for any of them carries nothing beyond the base class's fields.
 */
using AutoPacker;

namespace PrivaTo
{
    /// <summary>
    /// Adding a leaf means one more empty class with its own BeltaraLeafs value. Two classes tagged
    /// with the same value would give that value two candidate types.
    /// </summary>
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxMpcpRequests)]
    public class BeltaraVarGetReqAttrTxMpcpRequests : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxMpcpRegAck)]
    public class BeltaraVarGetReqAttrTxMpcpRegAck : BeltaraExtGetReqAttr
    {
    }
   
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame512_1023)]
    public class BeltaraVarGetReqAttrTxFrame512_1023 : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxDelay)]
    public class BeltaraVarGetReqAttrRxDelay : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrRxAlignmentErr)]
    public class BeltaraVarGetReqAttrRxAlignmentErr : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrOnuAggregateLimit)]
    public class BeltaraVarGetReqAttrOnuAggregateLimit : BeltaraExtGetReqAttr
    {
    }
  
    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnAgeLimit)]
    public class BeltaraVarGetReqAttrDynLearnAgeLimit : BeltaraExtGetReqAttr
    {
    }

    [OamBeltaraVarGetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrOnuIgmpVlan)]
    public class BeltaraVarGetReqAttrOnuIgmpVlan : BeltaraExtGetReqAttr
    {
    }



}
