/*
 * Describes the name-binding container to the message framework: its names, its Misc category, its
 * fields in wire order, and which field carries its length. The nested length info names Width as
 * that field and passes the container's unparsed bytes through to the framework.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using System.Collections.Generic;

    internal class VarContainerNameBindingDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<VarContainerNameBinding>
    {
        public VarContainerNameBindingDescriptor() : 
                base("VarContainerNameBinding", "Var Container Name Binding", "", Categories.Misc, new VarContainerNameBindingDescriptor.VarContainerNameBindingLengthFieldInfo())
        {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // Leaf, Width, Value is the order in which Pack writes and UnpackClassifiedFields
            // reads them.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[3];
            fields[0] = new VarContainerNameBinding_LeafFieldDescriptor();
            fields[1] = new VarContainerNameBinding_WidthFieldDescriptor();
            fields[2] = new VarContainerNameBinding_ValueFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// Names Width as the length field, with 0 added and the Remainder option.
        /// </summary>
        private class VarContainerNameBindingLengthFieldInfo : Ixnedex.Host.MessageFramework.ILengthFieldInfo
        {
            public Ixnedex.Host.MessageFramework.IFieldDescriptor Field
            {
                get
                {
                    return new VarContainerNameBinding_WidthFieldDescriptor();
                }
            }

            public int Add
            {
                get
                {
                    return 0;
                }
            }

            public Ixnedex.Host.MessageFramework.LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.Remainder;
                }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The parent must be a VarContainerNameBinding. An object of any other type makes
                // the cast throw.
                return ((VarContainerNameBinding)(parent)).GetUnparsedBytes();
            }
        }
    }
}
