/*
 * Describes OltRuleFieldOperandValueVlan0Cos to the message framework. The structure descriptor
 * supplies its names, description and Classification category, and it lists one field descriptor
 * that reads and writes the Cos property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    // -- Implementation details -------------------------------------------

    internal class OltRuleFieldOperandValueVlan0CosDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan0Cos>
    {
        public OltRuleFieldOperandValueVlan0CosDescriptor()
            : base("OltRuleFieldOperandValueVlan0Cos",
                "OLT Rule Field Operand Value Vlan0 Cos",
                "A value to operate on the 'Vlan0Cos' operand type",
                Categories.Classification)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call creates a new array and a new field descriptor.
            return new IFieldDescriptor[] {
                new OltRuleFieldOperandValueVlan0Cos_CosFieldDescriptor(),
            };
        }
    }
    internal class OltRuleFieldOperandValueVlan0Cos_CosFieldDescriptor : FieldDescriptor<
        Byte,
        OltRuleFieldOperandValueVlan0Cos
    >
    {
        public OltRuleFieldOperandValueVlan0Cos_CosFieldDescriptor()
            : base("Cos", "Cos", "The value to modify the CoS field with")
        { }

        /// <summary>
        /// Reads and writes go straight through the Cos property, so a write raises PropertyChanged
        /// only when the value actually changes.
        /// </summary>
        public override Byte GetValue(OltRuleFieldOperandValueVlan0Cos parent)
        {
            return parent.Cos;
        }

        public override void SetValue(OltRuleFieldOperandValueVlan0Cos parent, Byte value)
        {
            parent.Cos = value;
        }

    }
}
