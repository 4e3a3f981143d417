using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A value to operate on the 'Vlan0Cos' operand type
    /// </summary>
    [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan0Cos)]
    [Comment("A value to operate on the 'Vlan0Cos' operand type")]
    public class TkOltRuleFieldOperandValueVlan0Cos : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the CoS field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the CoS field with")]
        public byte cos;
    }

} // Namespace VelvaLin.Classification.
