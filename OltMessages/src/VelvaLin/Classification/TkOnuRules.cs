/*
 * Declares one message class, registered for get, add and delete, that carries the rule set of an
 * ONU port. It holds the port as key, global flags, and a list of TkOnuRuleEntry items of up to
 * eight clauses each, and the same fields serve all three message types.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Classification
{
    [Comment("Manage ONU rules")]
    [TkMessageClassifier(0x00b6, MessageTypes.GetMessage)]
    [TkMessageClassifier(0x00b7, MessageTypes.AddMessage)]
    [TkMessageClassifier(0x00b8, MessageTypes.DeleteMessage)]
    public class TkOnuRules : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("ONU port to which the rules apply")]
        public TkPortLabel onuPort;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Global flags to modify what happens when rules are applied")]
        public TkOnuGlobalRulesFlags flags;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("ONU rule entries")]
        public readonly TkCountListU8<TkOnuRuleEntry> rules = new TkCountListU8<TkOnuRuleEntry>();
    }
}
