/*
 * Describes BeltaraVarDescriptorAction to the message framework as a structure whose only field is
 * Leaf. Reads and writes go straight to the Leaf property.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraVarDescriptorActionDescriptor : StructureDescriptor<BeltaraVarDescriptorAction>
    {
        public BeltaraVarDescriptorActionDescriptor()
            : base("BeltaraVarDescriptorAction", "Beltara Var Descriptor Action", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraVarDescriptorAction_LeafFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Leaf has no presence check because Pack always writes it as a two-byte ushort.
    /// </summary>
    internal class BeltaraVarDescriptorAction_LeafFieldDescriptor : FieldDescriptor<BeltaraLeafAction, BeltaraVarDescriptorAction>
    {
        public BeltaraVarDescriptorAction_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override BeltaraLeafAction GetValue(BeltaraVarDescriptorAction parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// If the value equals the current Leaf, the setter returns early without raising
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(BeltaraVarDescriptorAction parent, BeltaraLeafAction value)
        {
            parent.Leaf = value;
        }
    }
}
