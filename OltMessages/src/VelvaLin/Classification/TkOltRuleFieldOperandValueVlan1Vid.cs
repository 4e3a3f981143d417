using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A value to operate on the 'Vlan1Vid' operand type
    /// </summary>
    [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan1Vid)]
    [Comment("A value to operate on the 'Vlan1Vid' operand type")]
    public class TkOltRuleFieldOperandValueVlan1Vid : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the VID field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the VID field with")]
        public UInt16 vid;
    }

} // Namespace VelvaLin.Classification.
