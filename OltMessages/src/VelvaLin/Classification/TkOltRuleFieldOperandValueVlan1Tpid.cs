using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A value to operate on the 'Vlan1Tpid' operand type
    /// </summary>
    [Comment("A value to operate on the 'Vlan1Tpid' operand type")]
    [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan1Tpid)]
    public class TkOltRuleFieldOperandValueVlan1Tpid : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the TPID field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the TPID field with")]
        public UInt16 tpid;
    }

} // Namespace VelvaLin.Classification.
