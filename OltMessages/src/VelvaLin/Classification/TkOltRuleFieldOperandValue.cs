/*
 * Defines the attribute that ties a subclass of TkOltRuleFieldOperandValue to one
 * TkOltRuleFieldOperand value, and the base class itself. The operand field is marked ClassifiedBy
 * this attribute, so the operand read from the wire decides the subclass. For example, Vlan0Cos
 * selects the subclass that carries a one-byte cos.
 */
using System;
using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// Restricted to classes, since each tagged type is a whole operand-value subclass.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class TkOltRuleFieldOperandValueClassifierAttribute : ObjectClassifierAttribute
  {
    /// <summary>
    /// The classifier is the TkOltRuleFieldOperand value that a subclass handles.
    /// </summary>
    public TkOltRuleFieldOperandValueClassifierAttribute(object classifier)
      : base(classifier)
    {
    }

    /// <summary>
    /// Passes no classifier value to the base attribute.
    /// </summary>
    public TkOltRuleFieldOperandValueClassifierAttribute()
      : base()
    {

    }
  }

    
  /// <summary>
    /// A class representing an <c>OLT_RULE_FIELD_OPERAND_VALUE</c> message.
    /// </summary>
    [ClassifiedUnpack()]
    [Comment("An operand (field) to act on an OLT rule plus a value")]
    public class TkOltRuleFieldOperandValue
      : TkAutoConstruct
    {
        /// <summary>
        /// The operand/field to act on.
        /// </summary>
        [ClassifiedBy(typeof(TkOltRuleFieldOperandValueClassifierAttribute))]
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The operand/field to act on")]
        public TkOltRuleFieldOperand operand;
    }

} // Namespace VelvaLin.Classification.
