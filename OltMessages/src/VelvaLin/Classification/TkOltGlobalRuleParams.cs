using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// A class representing an <c>OLT_RULE_PARAMS</c> embedded message.
  /// This embedded message holds the body of a message. Its members can be accessed
  /// via properties of the container message on which this embedded message is a member.
  /// </summary>
  [Comment("OLT rule parameters")]
  public class TkOltGlobalRuleParams
      : TkAutoConstruct
    {
    /// <summary>
    /// Global flags.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Global flags")]
      public TkOltGlobalRulesFlags flags;

    /// <summary>
    /// OLT rules.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("OLT rules")]
      public readonly TkCountListU8<TkOltRuleEntry> rules;
    }

} // Namespace VelvaLin.Classification.
