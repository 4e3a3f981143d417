using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// A value to operate on the 'Vlan1CosAndVid' operand type
  /// </summary>
  [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan1CosAndVid)]
  [Comment("A value to operate on the 'Vlan1CosAndVid' operand type")]
  public class TkOltRuleFieldOperandValueVlan1CosAndVid : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the CoS/VID field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the CoS/VID field with")]
        public UInt16 value;
    }

} // Namespace VelvaLin.Classification.
