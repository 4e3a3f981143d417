/*
 * Describes VarDescriptorAction to the message framework as a structure with the single Leaf
 * field, read and written directly on the descriptor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarDescriptorActionDescriptor : StructureDescriptor<VarDescriptorAction>
    {
        /// <summary>
        /// No length-field information is given, since this structure has a fixed 2-byte specific
        /// part.
        /// </summary>
        public VarDescriptorActionDescriptor() : base("VarDescriptorAction", "Var Descriptor Action", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
                new VarDescriptorAction_LeafFieldDescriptor(),
            };
        }
    }

    internal class VarDescriptorAction_LeafFieldDescriptor : FieldDescriptor<VarLeafAction, VarDescriptorAction>
    {
        public VarDescriptorAction_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {
        }

        public override VarLeafAction GetValue(VarDescriptorAction parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(VarDescriptorAction parent, VarLeafAction value)
        {
            parent.Leaf = value;
        }
    }
}
