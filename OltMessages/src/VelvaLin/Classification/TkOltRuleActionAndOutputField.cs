using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'AndOutputField'
    /// </summary>
    [Comment("OLT rule action for 'AndOutputField'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.AndOutputField)]
    public class TkOltRuleActionAndOutputField : TkOltRuleAction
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
