/*
 * Describes OltRuleFieldOperandValue as a structure whose concrete type is chosen by its Operand
 * field. The operand field descriptor is handed to the base constructor as the classifier and is
 * also yielded as the one common field. GetSubStructures then maps nine operand values, each to
 * its own value type, so an operand without an entry here has no subtype in this descriptor.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltRuleFieldOperandValueDescriptor : ClassifiedStructureDescriptor<OltRuleFieldOperandValue, OltRuleFieldOperand>
    {
        public OltRuleFieldOperandValueDescriptor()
            : base("OltRuleFieldOperandValue", "OLT Rule Field Operand Value", "An operand (field) to act on an OLT rule plus a value", Categories.Classification, null, new OltRuleFieldOperandValue_OperandFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            yield return new OltRuleFieldOperandValue_OperandFieldDescriptor();
        }

        /// <summary>
        /// Tpid, Cos, Vid and CosAndVid each appear once for VLAN 0 and once for VLAN 1, with
        /// IPv4ToS as the ninth. Each operand value maps to exactly one type.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OltRuleFieldOperand>> GetSubStructures()
        {
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0Tpid), OltRuleFieldOperand.Vlan0Tpid);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0Cos), OltRuleFieldOperand.Vlan0Cos);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0Vid), OltRuleFieldOperand.Vlan0Vid);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan0CosAndVid), OltRuleFieldOperand.Vlan0CosAndVid);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1Tpid), OltRuleFieldOperand.Vlan1Tpid);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1Cos), OltRuleFieldOperand.Vlan1Cos);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1Vid), OltRuleFieldOperand.Vlan1Vid);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueVlan1CosAndVid), OltRuleFieldOperand.Vlan1CosAndVid);
            yield return new SubStructureDescriptor<OltRuleFieldOperand>(typeof(OltRuleFieldOperandValueIPv4ToS), OltRuleFieldOperand.IPv4ToS);
        }
    }

    internal class OltRuleFieldOperandValue_OperandFieldDescriptor : FieldDescriptor<OltRuleFieldOperand, OltRuleFieldOperandValue>
    {
        public OltRuleFieldOperandValue_OperandFieldDescriptor()
            : base("Operand", "Operand", "The operand/field to act on")
        {
        }

        /// <summary>
        /// Reads the discriminator straight from the Operand property, the same value used to pick
        /// the substructure.
        /// </summary>
        public override OltRuleFieldOperand GetValue(OltRuleFieldOperandValue parent)
        {
            return parent.Operand;
        }

        public override void SetValue(OltRuleFieldOperandValue parent, OltRuleFieldOperand value)
        {
            parent.Operand = value;
        }
    }
}
