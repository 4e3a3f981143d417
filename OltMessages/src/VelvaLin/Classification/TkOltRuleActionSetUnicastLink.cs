using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'SetUnicastLink'
    /// </summary>
    [TkOltRuleActionClassifier(TkOltRuleCmd.SetUnicastLink)]
    [Comment("OLT rule action for 'SetUnicastLink'")]
    public class TkOltRuleActionSetUnicastLink : TkOltRuleAction
    {
        /// <summary>
        /// Destination ID on which to set the link.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Destination ID on which to set the link")]
        public UInt16 destinationID;

        /// <summary>
        /// Offset to the link within the destination.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Offset to the link within the destination")]
        public UInt16 linkOffset;
    }

} // Namespace VelvaLin.Classification.
