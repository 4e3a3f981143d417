using MeldeRo;
using AutoPacker;

namespace VelvaLin.Rstp
{
    [TkMessageClassifier(441, MessageTypes.MassMgmtRequest)]
    [Comment("Get ONU RSTP status (per port or global)")]
    public class TkOnuRstpStatus : TkMessage
    {
        // Spanning Tree status report
        // The response to this message contains a sub-block that mirrors the contents of the
        // 802.3 GetRstp frame and its associated sub-blocks

        [MessageField(PackAttributes.BothRequestAndResponse | PackAttributes.AssocIdFieldByQuickRef)]
        [Comment("Target ONU or ONU port")] public TkTaggedLabelBase target;

        /// <summary>
        /// RequestAndClientResponse differs from ResponseOnly as used in the legacy message, so the
        /// parameter block is packed in the request as well.
        /// </summary>
        [MessageField(PackAttributes.RequestAndClientResponse)] [Comment("ONU RSTP status parameters")]
        public TkOnuRstpStatusParam param;
    }
}
