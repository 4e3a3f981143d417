using System;
using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// Tags each action subclass with the command that selects it when an action is unpacked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
  public class TkOltRuleActionClassifierAttribute : ObjectClassifierAttribute
  {
    /// <summary>
    /// The classifier is the command value read from the action field.
    /// </summary>
    public TkOltRuleActionClassifierAttribute(object classifier)
      : base(classifier)
    {
    }

    /// <summary>
    /// With no classifier the subclass catches any command no other subclass claims, as the unknown
    /// action does.
    /// </summary>
    public TkOltRuleActionClassifierAttribute()
      : base()
    {

    }
  }

    /// <summary>
    /// A class representing an <c>OLT_RULE_ACTION</c> message.
    /// </summary>
    [ClassifiedUnpack()]
    [Comment("OLT single rule action")]
    public class TkOltRuleAction
      : TkAutoConstruct
    {
        /// <summary>
        /// Command to execute if true.
        /// </summary>
        [ClassifiedBy(typeof(TkOltRuleActionClassifierAttribute))]
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("Command to execute if true")]
        public TkOltRuleCmd action;

        /// <summary>
        /// Length of the action-specific data to follow.
        /// </summary>
        [FieldIsTlvLength(0)]
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("Length of the action-specific data to follow")]
        public byte actionInfoLen;
    }

} // Namespace VelvaLin.Classification.
