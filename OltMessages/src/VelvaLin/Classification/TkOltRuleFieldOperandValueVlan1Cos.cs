using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A value to operate on the 'Vlan1Cos' operand type
    /// </summary>
    [Comment("A value to operate on the 'Vlan1Cos' operand type")]
    [TkOltRuleFieldOperandValueClassifier(TkOltRuleFieldOperand.Vlan1Cos)]
    public class TkOltRuleFieldOperandValueVlan1Cos : TkOltRuleFieldOperandValue
    {
        /// <summary>
        /// The value to modify the CoS field with.
        /// </summary>
        [MessageField(PackAttributes.RepeatIndefinitely)]
        [Comment("The value to modify the CoS field with")]
        public byte cos;
    }

} // Namespace VelvaLin.Classification.
