using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'OrOutputField'
    /// </summary>
    [TkOltRuleActionClassifier(TkOltRuleCmd.OrOutputField)]
    [Comment("OLT rule action for 'OrOutputField'")]
    public class TkOltRuleActionOrOutputField : TkOltRuleAction
    {
        /// <summary>
        /// The operand/field to affect with the rule, plus the value to
        /// apply.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The operand/field to affect with the rule, plus the value to apply")]
        public TkOltRuleFieldOperandValue operandAndValue;
    }

} // Namespace VelvaLin.Classification.
