using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'ClearTos'
    /// </summary>
    [TkOltRuleActionClassifier(TkOltRuleCmd.ClearTos)]
    [Comment("OLT rule action for 'ClearTos'")]
    public class TkOltRuleActionClearTos : TkOltRuleAction
    {
    }

} // Namespace VelvaLin.Classification.
