/*
 * Declares set-response actions by action value: the OAM rate as two bytes, a new or deleted rule
 * list that reuses AdvOnuOamRule, and the IGMP config reply, whose layout mirrors
 * BeltaraVarSetReqActionSetIgmpConfig field for field.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActGetOamRate)]
    public class BeltaraVarSetRespActOamRate : BeltaraExtSetRespAction
    {
        [MessageField(0x20BC)]
        public byte maxOamRate;

        [MessageField(0x20BC)]
        public byte minOamRate;
    }

    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActNewDelRule)]
    public class BeltaraVarSetRespActionNewDelRule : BeltaraExtSetRespAction
    {
        /// <summary>
        /// Same element type and MessageField value as the filter-table get response, so changes to
        /// AdvOnuOamRule affect both.
        /// </summary>
        [MessageField(0x220FC)]
        public AdvOnuOamRule[] rules = new AdvOnuOamRule[0];
    }

    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActGetIgmpConfig)]
    public class BeltaraVarSetRespActionGetIgmpConfig : BeltaraExtSetRespAction
    {
        [MessageField(0x20BC)]
        public byte robustnessCount;

        [MessageField(0x20BC)]
        public byte lastMemberQueryCount;

        [MessageField(0x120BC)]
        public byte numberOfPorts;

        [MessageField(0x20BC)]
        public SnoopingPortConfig[] ports = new SnoopingPortConfig[0];

        /// <summary>
        /// Both trailing fields carry the same thresholds as in the request layout, 2 and 1.
        /// </summary>
        [MessageField(0x20BC), MessageContinueOnlyIfDataLeft(2)]
        public ForwardingQualifer grpForward;

        [MessageField(0x20BC), MessageContinueOnlyIfDataLeft(1)]
        public SnoopingOpts options;
    }
}
