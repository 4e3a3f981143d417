using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// OLT rule action for 'SetDiscardFlag'
  /// </summary>
  [Comment("OLT rule action for 'SetDiscardFlag'")]
  [TkOltRuleActionClassifier(TkOltRuleCmd.SetDiscardFlag)]
  public class TkOltRuleActionSetDiscardFlag : TkOltRuleAction
    {
        /// <summary>
        /// Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag
        /// on (0 for auto).
        /// </summary>
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag on (0 for auto)")]
        public UInt16 portBitmap;
    }

} // Namespace VelvaLin.Classification.
