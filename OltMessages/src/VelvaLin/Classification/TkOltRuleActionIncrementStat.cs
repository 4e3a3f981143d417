using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'IncrementStat'
    /// </summary>
    [Comment("OLT rule action for 'IncrementStat'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.IncrementStat)]
    public class TkOltRuleActionIncrementStat : TkOltRuleAction
    {
        /// <summary>
        /// The statistic number (0..8191).
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("The statistic number (0..8191)")]
        public UInt16 statisticNumber;
    }

} // Namespace VelvaLin.Classification.
