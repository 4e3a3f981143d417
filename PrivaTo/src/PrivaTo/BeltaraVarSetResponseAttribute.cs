/*
 * Defines the classifier attribute for set-response attribute leaves and the classes it tags.
 * Known leaves get empty subclasses, so only the leaf value tells them apart.
 * UnknownBeltaraVarSetRespAttrLeaf, tagged with no value, keeps any other leaf's payload as raw
 * bytes.
 */
using System;
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [AttributeUsage(AttributeTargets.Class)]
    public class OamBeltaraVarSetRespAttrLeafClassifierAttribute : ObjectClassifierAttribute
    {
        public OamBeltaraVarSetRespAttrLeafClassifierAttribute(object classifier) : base(classifier) { }
        public OamBeltaraVarSetRespAttrLeafClassifierAttribute() : base() { }
    }

    [OamBeltaraVarSetRespAttrLeafClassifier()]
    public class UnknownBeltaraVarSetRespAttrLeaf : BeltaraExtSetRespAttr
    {
        /// <summary>
        /// Same CountFieldPrior setup as the group-info request: the count is named as the field
        /// length, with 128 as the second argument.
        /// </summary>
        [MessageField(0x220FC)]
        [CountFieldPrior("length", 128)]
        public byte[] val = new byte[0];
    }

    /// <summary>
    /// These empty subclasses add no fields; give one a field only if that leaf's response carries
    /// data after the header.
    /// </summary>
    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearningMode)]
    public class BeltaraVarSetRespAttrDynLearningMode : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrOnuAggregateLimit)]
    public class BeltaraVarSetRespAttrOnuAggregateLimit : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrNetworkPonMap)]
    public class BeltaraVarSetRespAttrNetworkPortMap : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrLacpDest)]
    public class BeltaraVarSetRespAttrLacpDest : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnAgeLimit)]
    public class BeltaraVarSetRespAttrDynLearnAgeLimit : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrDownBurstToll)]
    public class BeltaraVarSetRespAttrDownBurstToll : BeltaraExtSetRespAttr
    {
    }
}
