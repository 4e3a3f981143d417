/*
 * Defines set-request bodies. Attribute leaves derive from BeltaraExtSetReqAttr and carry
 * OamBeltaraVarSetReqAttrLeafClassifier. Action leaves derive from BeltaraExtSetReqAction and
 * carry OamBeltaraVarSetReqActionLeafClassifier. BeltaraVariableSetReqEnd is tagged with the
 * termination branch. Each class declares the values it sends, and a class with no fields, such as
 * the reset action, sends only its base fields.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    /// <summary>
    /// Tagged with the branch classifier rather than a leaf one. It keeps whatever bytes follow the
    /// termination branch as a counted array.
    /// </summary>
    [OamBeltaraVarSetReqClassifier(BeltaraBranch.OamBeltaraBranchTermination)]
    public class BeltaraVariableSetReqEnd : BeltaraVarSetReqBase
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public byte[] leftOver = new byte[] { };
    }

    /// <summary>
    /// Same three fields, types and order as the VlanEthertype get-response class
    /// BeltaraExtGetRequestLeafVlanEthertype.
    /// </summary>
    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrVlanEthertype)]
    public class BeltaraVarSetReqAttrVlanEthertype : BeltaraExtSetReqAttr
    {
        [MessageField]
        public ushort	vlanEthertype;

        [MessageField]
        public byte	useForUpstream;

        [MessageField]
        public byte	useForDownstream;
    }
	
	[OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrOnuAggregateLimit)]
    public class BeltaraVarSetReqAttrOnuAggregateLimit : BeltaraExtSetReqAttr
    {
        [MessageField]
        public byte aggMacLimit;
    }

	
    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrFecMode)]
    public class BeltaraVarSetReqAttrFecMode : BeltaraExtSetReqAttr
    {
        [MessageField]
        public byte downstreamFec;

        [MessageField]
        public byte upstreamFec;
    }

    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnAgeLimit)]
    public class BeltaraVarSetReqAttrDynLearnAgeLimit : BeltaraExtSetReqAttr
    {
        [MessageField]
        public ushort ageLimit;
    }

    /// <summary>
    /// The destination bitmap is a 16-bit ushort. The matching set response,
    /// BeltaraVarSetRespAttrArpReplicationDest, has no fields.
    /// </summary>
    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrArpReplicateDest)]
    public class BeltaraVarSetReqAttrArpReplicationDest : BeltaraExtSetReqAttr
    {
        [MessageField]
        public ushort destinationBitMap;
    }

    [OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActSetOamRate)]
    public class BeltaraVarSetReqActOamRate : BeltaraExtSetReqAction
    {
        [MessageField]
        public byte maxOamRate;

        [MessageField]
        public byte minOamRate;
    }

    /// <summary>
    /// No fields: the action value on the attribute makes up the whole request body.
    /// </summary>
    [OamBeltaraVarSetReqActionLeafClassifier(BeltaraActions.OamExtActResetOnu)]
    public class BeltaraVarSetReqActResetOnu : BeltaraExtSetReqAction
    {
    }

    
}
