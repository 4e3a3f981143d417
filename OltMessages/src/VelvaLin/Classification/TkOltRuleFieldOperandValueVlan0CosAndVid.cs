using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A value to operate on the 'Vlan0CosAndVid' operand type
    /// </summary>
    [Comment("A value to operate on the 'Vlan0CosAndVid' operand type")]
    [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan0CosAndVid)]
    public class TkOltRuleFieldOperandValueVlan0CosAndVid : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the CoS/VID field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the CoS/VID field with")]
        public UInt16 value;
    }

} // Namespace VelvaLin.Classification.
