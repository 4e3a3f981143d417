using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'NoOperation'
    /// </summary>
    [Comment("OLT rule action for 'NoOperation'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.NoOperation)]
    public class TkOltRuleActionNoOperation : TkOltRuleAction
    {
    }

} // Namespace VelvaLin.Classification.
