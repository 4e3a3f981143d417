using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing an <c>OLT_RULE</c> message.
    /// </summary>
    [Comment("OLT single rule")]
  public class TkOltRuleEntry
      : TkAutoConstruct
    {
    /// <summary>
    /// Priority of this rule.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Priority of this rule")]
      public byte pri;

    /// <summary>
    /// Rule actions.
    /// </summary>
    [TkMaxLength(16)]
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Rule actions")]
      public readonly TkCountListU8<TkOltRuleAction> actions;

    /// <summary>
    /// Rule clauses.
    /// </summary>
    [TkMaxLength(16)]
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Rule clauses")]
      public readonly TkCountListU8<TkOltRuleClause> clauses;
    }

} // Namespace VelvaLin.Classification.
