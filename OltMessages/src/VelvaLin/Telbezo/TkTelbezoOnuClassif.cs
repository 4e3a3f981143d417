using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Clear ONU classification
    /// </summary>
    [Comment("Clear ONU classification")]
    [TkMessageClassifier(310, MessageTypes.Action)]
    public class TkTelbezoOnuClearClassification : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
    }
    /// <summary>
    /// A single clause in a TELBEZO ONU classification rule
    /// </summary>
    [Comment("A single clause in a TELBEZO ONU classification rule")]
    public class TkTelbezoOnuClassifClause : TkAutoConstruct
    {
        /// <summary>
        /// The field to match against
        /// </summary>
        [Comment("The field to match against")]
        [MessageField()]
        public TkTelbezoOnuClassifField field;
        /// <summary>
        /// The value to match
        /// </summary>
        [Comment("The value to match")]
        [TkFixedLength(6)]
        [MessageField()]
        public readonly TkFixedList<byte> val;
        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        [Comment("The operation to perform if matched")]
        [MessageField()]
        public TkTelbezoOnuClassifOperator op;
    }

    /// <summary>
    /// A single TELBEZO ONU classification rule
    /// </summary>
    [Comment("A single TELBEZO ONU classification rule")]
    public class TkTelbezoOnuClassifRule : TkAutoConstruct
    {
        /// <summary>
        /// Rule precedence
        /// </summary>
        [Comment("Rule precedence")]
        [MessageField()]
        public byte precedence = 0;
        /// <summary>
        /// Destination queue
        /// </summary>
        [Comment("Destination queue")]
        [MessageField()]
        public byte destQueue = 0;
        /// <summary>
        /// Should always be set to 0xFF
        /// </summary>
        [Comment("Should always be set to 0xFF")]
        [MessageField()]
        public byte set8021dPri = 0xFF;
        /// <summary>
        /// Rule clauses
        /// </summary>
        [Comment("Rule clauses")]
        [TkMaxLength(8)]
        [MessageField()]
        public readonly TkCountListU8<TkTelbezoOnuClassifClause> clauses;
    }
    /// <summary>
    /// Manage ONU TELBEZO classification per port
    /// </summary>
    [Comment("Manage ONU TELBEZO classification per port")]
    [TkMessageClassifier(284, MessageTypes.Get)]
    [TkMessageClassifier(285, MessageTypes.Add)]
    [TkMessageClassifier(311, MessageTypes.Delete)]
    public class TkTelbezoOnuClassification : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Header)]
        public TkTelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Classification rules
        /// </summary>
        [Comment("Classification rules")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkCountListU8<TkTelbezoOnuClassifRule> rules;
    }
}
