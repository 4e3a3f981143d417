using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// OLT rule action for 'CaptureToHost'
  /// </summary>
  [Comment("OLT rule action for 'CaptureToHost'")]
  [TkOltRuleActionClassifier(TkOltRuleCmd.CaptureToHost)]
  public class TkOltRuleActionCaptureToHost : TkOltRuleAction
    {
    }

} // Namespace VelvaLin.Classification.
