/*
 * Gives the message framework read and write access to the OperandAndValue field of
 * OltRuleActionSetOutputField. That field holds the operand or field a rule action affects,
 * together with the value it applies, and both accessors go straight through the parent's
 * property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleActionSetOutputField_OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue, OltRuleActionSetOutputField>
    {
        public OltRuleActionSetOutputField_OperandAndValueFieldDescriptor()
            : base("OperandAndValue", "Operand And Value", "The operand/field to affect with the rule, plus the value to apply") { }

        public override OltRuleFieldOperandValue GetValue(OltRuleActionSetOutputField parent)
        {
            return parent.OperandAndValue;
        }

        public override void SetValue(OltRuleActionSetOutputField parent, OltRuleFieldOperandValue value)
        {
            parent.OperandAndValue = value;
        }

    }
}
