/*
 * Describes VarDescriptorNameBinding to the message framework with a single field descriptor for
 * Leaf, which reads and writes through the parent's Leaf property.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class VarDescriptorNameBindingDescriptor : StructureDescriptor<VarDescriptorNameBinding>
    {
        /// <summary>
        /// No length field info is passed; the structure's own bytes are a fixed 2-byte leaf.
        /// </summary>
        public VarDescriptorNameBindingDescriptor()
            : base("VarDescriptorNameBinding", "Var Descriptor Name Binding", "", Categories.Misc, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {  new VarDescriptorNameBinding_LeafFieldDescriptor(), };
        }

    }

    class VarDescriptorNameBinding_LeafFieldDescriptor : FieldDescriptor<VarLeafNameBinding, VarDescriptorNameBinding>
    {
        public VarDescriptorNameBinding_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        public override VarLeafNameBinding GetValue( VarDescriptorNameBinding parent )
        {
            return parent.Leaf;
        }
        public override void SetValue( VarDescriptorNameBinding parent, VarLeafNameBinding value )
        {
            // Setting an equal leaf returns early in the property without notifying.
            parent.Leaf = value;
        }
    }
}
