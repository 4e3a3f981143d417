/*
 * Declares the payloads of six set-request attributes, each tagged with the leaf value that
 * selects it. Most are fixed scalars. The IGMP VLAN leaf has a count followed by an OnuIgmpVlan
 * array, and the scratchpad leaf carries raw bytes.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrPortCapability)]
    public class BeltaraVarSetReqAttrPortCapability : BeltaraExtSetReqAttr
    {
        [MessageField(0x20BC)]
        public ushort currentCaps;
    }

    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrOnuIgmpVlan)]
    public class BeltaraVarSetReqAttrOnuIgmpVlan : BeltaraExtSetReqAttr
    {
        [MessageField(0x20BC)]
        public byte actionForUnmanGrp;

        /// <summary>
        /// Sits directly before vlans, the same count-then-array shape used for rule clauses and
        /// snooping ports.
        /// </summary>
        [MessageField(0x120BC)]
        public byte vlanCount;

        [MessageField(0x20BC)]
        public OnuIgmpVlan[] vlans = new OnuIgmpVlan[0];
    }

    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearningMode)]
    public class BeltaraVarSetReqAttrDynLearningMode : BeltaraExtSetReqAttr
    {
        [MessageField(0x20BC)]
        public byte learningMode;
    }

    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrNvsScratchpad)]
    public class BeltaraVarSetReqAttrNvsScratchpad : BeltaraExtSetReqAttr
    {
        /// <summary>
        /// Has no initializer, so it is null on a new instance, unlike the empty arrays elsewhere;
        /// assign it before use.
        /// </summary>
        [MessageField(0x220FC)]
        public byte[] data;
    }


    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrLinkStatThreshold)]
    public class BeltaraVarSetReqAttrLinkStatThreshold : BeltaraExtSetReqAttr
    {
        [MessageField(0x20BC)]
        public ushort statisticId;

        [MessageField(0x20BC)]
        public uint risingThreshold;

        [MessageField(0x20BC)]
        public uint fallingThreshold;
    }

    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrLacpDest)]
    public class BeltaraVarSetReqAttrLacpDest : BeltaraExtSetReqAttr
    {
        [MessageField(0x20BC)]
        public ushort destinationBitMap;
    }
}
