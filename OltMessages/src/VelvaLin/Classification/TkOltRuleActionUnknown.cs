using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// A class representing an unknown <c>OLT_RULE_ACTION</c> message type.
  /// </summary>
  [TkOltRuleActionClassifier]
  [Comment("Unknown rule action provisioning")]
  public class TkOltRuleActionUnknown : TkOltRuleAction
  {
  }

} // Namespace VelvaLin.Classification.
