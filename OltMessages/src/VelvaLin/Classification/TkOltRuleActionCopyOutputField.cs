using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// OLT rule action for 'CopyOutputField'
  /// </summary>
  [TkOltRuleActionClassifier(TkOltRuleCmd.CopyOutputField)]
  [Comment("OLT rule action for 'CopyOutputField'")]
  public class TkOltRuleActionCopyOutputField : TkOltRuleAction
    {
        /// <summary>
        /// The operand/field to affect with the rule.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The operand/field to affect with the rule")]
        public TkOltRuleFieldOperand operand;

        /// <summary>
        /// Source field for the copy.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("Source field for the copy")]
        public TkOltFieldSelect source;

        /// <summary>
        /// Reserved -- set to 0.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("Reserved -- set to 0")]
        public byte reserved;
    }

} // Namespace VelvaLin.Classification.
