using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'SetQueue'
    /// </summary>
    [TkOltRuleActionClassifier(TkOltRuleCmd.SetQueue)]
    [Comment("OLT rule action for 'SetQueue'")]
    public class TkOltRuleActionSetQueue : TkOltRuleAction
    {
        /// <summary>
        /// Destination queue.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Destination queue")]
        public TkOltQueueLabel queue;
    }

} // Namespace VelvaLin.Classification.
