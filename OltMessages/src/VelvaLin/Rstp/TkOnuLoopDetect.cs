/*
 * Declares a mass-management message, ID 442 for requests and 443 for responses, carrying a target
 * label and a loop-detect parameter block.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Rstp
{
    [TkMessageClassifier(442, MessageTypes.MassMgmtRequest)]
    [TkMessageClassifier(443, MessageTypes.MassMgmtResponse)]
    [Comment("Manage ONU loop detect feature (global or on a per-port basis)")]
    public class TkOnuLoopDetect : TkMessage
    {
        /// <summary>
        /// The AssocIdFieldByQuickRef flag makes this the field FindIdType in
        /// TkMessageValidityChecker picks, so TkTaggedLabelBase joins 442 and 443 in the
        /// duplicate-classification key.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse | PackAttributes.AssocIdFieldByQuickRef)]
        [Comment("Target ONU or ONU port")] public TkTaggedLabelBase target;

        [MessageField(PackAttributes.RequestAndClientResponse)] [Comment("ONU loop detect parameters")]
        public TkOnuLoopDetectParam param;
    }
}
