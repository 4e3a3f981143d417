/*
 * Declares set-response leaf bodies. The attribute leaves derive from BeltaraExtSetRespAttr with
 * no fields, so each reply is identified only by its BeltaraLeafs value. The two action leaves
 * keep their contents as counted byte arrays.
 */
using AutoPacker;

namespace PrivaTo
{
    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrLocalSwitching)]
    public class BeltaraVarSetRespAttrLocalSwitching : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrMinMacLimit)]
    public class BeltaraVarSetRespAttrMinMacLimit : BeltaraExtSetRespAttr
    {
    }

    /// <summary>
    /// Pairs with BeltaraVarSetReqAttrArpReplicationDest, which sends a ushort bitmap; this
    /// response declares no fields.
    /// </summary>
    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrArpReplicateDest)]
    public class BeltaraVarSetRespAttrArpReplicationDest : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrNvsScratchpad)]    
    public class BeltaraVarSetRespAttrNvsScratchpad : BeltaraExtSetRespAttr
    {
    }

    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrPortStatThreshold)]
    public class BeltaraVarSetRespAttrPortStatThreshold : BeltaraExtSetRespAttr
    {
    }

    /// <summary>
    /// Carries an extra CountFieldPrior attribute with a name and a number on top of the
    /// MessageField flags. BeltaraVarSetRespActionClearDynLearnTbl has the same field without it.
    /// </summary>
    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActSetQueueConfig)]
    public class BeltaraVarSetRespActionSetQueueConfig : BeltaraExtSetRespAction
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        [CountFieldPrior("length", 128)]
        public byte[] val = new byte[] { };
    }

    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActClearDynLearnTbl)]
    public class BeltaraVarSetRespActionClearDynLearnTbl : BeltaraExtSetRespAction
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public byte[] val = new byte[] { };
    }
}
