using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'SetMulticastLink'
    /// </summary>
    [Comment("OLT rule action for 'SetMulticastLink'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.SetMulticastLink)]
    public class TkOltRuleActionSetMulticastLink : TkOltRuleAction
    {
        /// <summary>
        /// Domain ID on which to set the multicast link.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Domain ID on which to set the multicast link")]
        public UInt16 domainID;

        /// <summary>
        /// Offset to the multicast link within the domain.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Offset to the multicast link within the domain")]
        public UInt16 mcastLinkOffset;
    }

} // Namespace VelvaLin.Classification.
