/*
 * Adds three more leaf classes: an erase-NVS action response and a link statistics threshold
 * response, both with no fields, and a set request carrying one option byte.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{    
    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActEraseNvs)]
    public class BeltaraVarSetRespActionEraseNvs : BeltaraExtSetRespAction
    {
    }    
    [OamBeltaraVarSetRespAttrLeafClassifier(BeltaraLeafs.OamExtAttrLinkStatThreshold)]
    public class BeltaraVarSetRespAttrLinkStatThreshold : BeltaraExtSetRespAttr
    {
    }
    [OamBeltaraVarSetReqAttrLeafClassifier(BeltaraLeafs.OamExtAttrDownBurstToll)]
    public class BeltaraVarSetReqAttrDownBurstToll : BeltaraExtSetReqAttr
    {
        [MessageField()]
        public byte downBurstTollOpt;
    }

    
}
