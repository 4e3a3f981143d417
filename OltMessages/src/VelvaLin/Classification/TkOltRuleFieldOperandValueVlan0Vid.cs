using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// A value to operate on the 'Vlan0Vid' operand type
  /// </summary>
  [Comment("A value to operate on the 'Vlan0Vid' operand type")]
  [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan0Vid)]
  public class TkOltRuleFieldOperandValueVlan0Vid : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the VID field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the VID field with")]
        public UInt16 vid;
    }

} // Namespace VelvaLin.Classification.
