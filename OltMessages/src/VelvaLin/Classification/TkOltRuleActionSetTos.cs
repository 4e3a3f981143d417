using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'SetTos'
    /// </summary>
    [TkOltRuleActionClassifier(TkOltRuleCmd.SetTos)]
    [Comment("OLT rule action for 'SetTos'")]
    public class TkOltRuleActionSetTos : TkOltRuleAction
    {
    /// <summary>
    /// TOS
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("TOS")]
    public byte tos;
    }

} // Namespace VelvaLin.Classification.
