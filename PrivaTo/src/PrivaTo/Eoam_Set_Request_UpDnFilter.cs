/*
 * Holds more get-response leaf bodies, all derived from BeltaraExtGetResponse and tagged with
 * OamBeltaraVarGetResponseLeafClassifier. There is one three-field VLAN ethertype reply and four
 * single UInt64 counters.
 */
using System;
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    /// <summary>
    /// Although named as a request, this derives from BeltaraExtGetResponse and uses the response
    /// leaf attribute. Its fields match BeltaraVarSetReqAttrVlanEthertype.
    /// </summary>
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrVlanEthertype)]
    public class BeltaraExtGetRequestLeafVlanEthertype : BeltaraExtGetResponse
    {
        [MessageField()]
        public ushort vlanEthertype;

        [MessageField()]
        public byte useForUpstream;

        [MessageField()]
        public byte useForDownstream;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFramesDropped)]
    public class BeltaraExtGetResponseLeafTxFramesDropped : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 txFramesDropped;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxBytesUnused)]
    public class BeltaraExtGetResponseLeafTxBytesUnused : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 txBytesUnused;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame128_255)]
    public class BeltaraExtGetResponseLeafRxFrame128_255 : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 rxFrame128_255;
    }

    /// <summary>
    /// The RxBroadcastFrames get-request class has no fields; the count comes back here as one
    /// UInt64.
    /// </summary>
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxBroadcastFrames)]
    public class BeltaraExtGetResponseLeafRxBroadcastFrames : BeltaraExtGetResponse
    {
        [MessageField()]
        public UInt64 rxBroadcastFrames;
    }
}
