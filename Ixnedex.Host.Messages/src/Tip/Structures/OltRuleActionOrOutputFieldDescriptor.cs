/*
 * Describes the rule action structure used for OrOutputField. OltRuleActionDescriptor lists it
 * under OltRuleCmd.OrOutputField, so this layout applies when an action's Action holds that
 * command. Its only field is OperandAndValue, an OltRuleFieldOperandValue that carries the operand
 * to affect together with the value to apply.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleActionOrOutputFieldDescriptor : StructureDescriptor<OltRuleActionOrOutputField>
    {
        public OltRuleActionOrOutputFieldDescriptor()
            : base("OltRuleActionOrOutputField", "OLT Rule Action Or Output Field", "OLT rule action for 'OrOutputField'", Categories.Classification)
        {
        } // ctor

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleActionOrOutputField_OperandAndValueFieldDescriptor(),
            };
        } // GetFields()
    } // class OltRuleActionOrOutputFieldDescriptor


    /// <summary>
    /// GetValue and SetValue pass straight through to the OperandAndValue property, so any checks
    /// on a new value are the property's own.
    /// </summary>
    internal class OltRuleActionOrOutputField_OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue, OltRuleActionOrOutputField>
    {
        public OltRuleActionOrOutputField_OperandAndValueFieldDescriptor()
            : base("OperandAndValue", "Operand And Value", "The operand/field to affect with the rule, plus the value to apply")
        {
        } // ctor

        public override OltRuleFieldOperandValue GetValue(OltRuleActionOrOutputField parent)
        {
            return parent.OperandAndValue;
        } // GetValue()

        public override void SetValue(OltRuleActionOrOutputField parent, OltRuleFieldOperandValue value)
        {
            parent.OperandAndValue = value;
        } // SetValue()
    } // class OltRuleActionOrOutputField_OperandAndValueFieldDescriptor
} // namespace
