/*
 * Defines get-response leaf bodies. Each subclass of BeltaraExtGetResponse is tied to a
 * BeltaraLeafs value by its OamBeltaraVarGetResponseLeafClassifier attribute and declares the
 * value fields of that leaf's reply. Most are single unsigned 64-bit counters; one is a 16-bit
 * setting and one is a counted list of rules.
 */
using System;
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame64)]
    public class BeltaraExtGetResponseLeafTxFrame64 : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 txFrame64;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame1024_1518)]
    public class BeltaraExtGetResponseLeafTxFrame1024_1518 : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 txFrame1024_1518;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxBytesDropped)]
    public class BeltaraExtGetResponseLeafTxBytesDropped : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 txBytesDropped;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxFrameTooShort)]
    public class BeltaraExtGetResponseLeafRxFrameTooShort : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 rxFrameTooShort;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxFcsErrors)]
    public class BeltaraExtGetResponseLeafRxFcsErrors : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 rxFcsErrors;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxLineCodeError)]
    public class BeltaraExtGetResponseLeafRxLineCodeError : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 rxLineCodeError;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxErrFrameSummary)]
    public class BeltaraExtGetResponseLeafRxErrFrameSummary : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 rxErrFrameSummary;
    }

    /// <summary>
    /// The only ushort field in this file. The matching set request,
    /// BeltaraVarSetReqAttrDynLearnAgeLimit, also sends its age limit as a ushort, so neither side
    /// can hold a value above 65535.
    /// </summary>
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnAgeLimit)]
    public class BeltaraExtGetResponseLeafDynLearnAgeLimit : BeltaraExtGetResponse
    {
        [MessageField()]
        public ushort tableAgeLimit;
    }

    /// <summary>
    /// Unlike the counters, this reply is a list. rules is a CountedArray with CountFieldPrior and
    /// starts as an empty array rather than null.
    /// </summary>
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamNewExtAttrDnFilterTbl)]
    public class BeltaraExtGetResponseLeafNewDnFilterTbl : BeltaraExtGetResponse
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public AdvOnuOamRule[] rules = new AdvOnuOamRule[]{};
    }
}
