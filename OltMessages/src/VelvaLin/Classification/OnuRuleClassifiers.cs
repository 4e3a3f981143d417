/*
 * Defines the parts that ONU rule messages are built from. A clause tests one selected field
 * against a 64-bit lookup value using an operator. A rule entry combines flags, a priority, an
 * action with its parameter, and a list of clauses. Every field is included in both directions,
 * and neither class carries a message classifier, so they are packed only inside other messages
 * such as TkOnuRules.
 */
using System;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Classification
{
    [Comment("ONU single rule clause")]
    public class TkOnuRuleClause : TkAutoConstruct
    {
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("ONU field selector for this clause")]
        public byte fieldSelectIdx;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Lookup value to check against")]
        public UInt64 lookupValue;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Operator to use")]
        public TkOltRuleOp op;
    }
    [Comment("OLT single rule")]
    public class TkOnuRuleEntry : TkAutoConstruct
    {
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Per-rule flags")]
        public TkOnuPerRuleFlags flags;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Rule priority level")]
        public TkOnuRulePriority pri;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Command to execute if true")]
        public TkOnuRuleCmd action;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Action parameter for this rule")]
        public UInt16 actionParam;
        /// <summary>
        /// TkMaxLength(8) caps a rule at eight clauses.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [TkMaxLength(8)]
        [Comment("The clauses that make up the rule")]
        public readonly TkCountListU8<TkOnuRuleClause> clauses = new TkCountListU8<TkOnuRuleClause>();
    }
}
