/*
 * Describes VarContainerObject to the message framework. It lists three fields, Leaf, Width and
 * Value, in wire order, with get and set access to the container. A length-field description names
 * Width as the structure's length and supplies the container's unparsed bytes. Width is exposed
 * read-only because the container computes it.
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
    internal class VarContainerObjectDescriptor : StructureDescriptor<VarContainerObject>
    {
        /// <summary>
        /// The last argument supplies length-field information, which VarDescriptorActionDescriptor
        /// leaves null.
        /// </summary>
        public VarContainerObjectDescriptor() : base("VarContainerObject", "Var Container Object", "", Categories.Misc, new VarContainerObjectLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
                new VarContainerObject_LeafFieldDescriptor(),
                new VarContainerObject_WidthFieldDescriptor(),
                new VarContainerObject_ValueFieldDescriptor(),
            };
        }

        /// <summary>
        /// Width is the length field with nothing added. The IncludesUnknownBytes option pairs with
        /// GetUnparsedBytes, which returns the bytes the container kept after its value.
        /// </summary>
        private class VarContainerObjectLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new VarContainerObject_WidthFieldDescriptor();
                }
            }

            public int Add
            {
                get
                {
                    return 0x00;
                }
            }

            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.IncludesUnknownBytes;
                }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((VarContainerObject)parent).GetUnparsedBytes();
            }
        }
    }

    internal class VarContainerObject_LeafFieldDescriptor : FieldDescriptor<VarLeafObject, VarContainerObject>
    {
        public VarContainerObject_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
        {
        }

        public override VarLeafObject GetValue(VarContainerObject parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(VarContainerObject parent, VarLeafObject value)
        {
            parent.Leaf = value;
        }
    }

    internal class VarContainerObject_WidthFieldDescriptor : FieldDescriptor<byte, VarContainerObject>
    {
        /// <summary>
        /// The container derives Width from its bytes, so this descriptor offers no setter.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        public VarContainerObject_WidthFieldDescriptor() : base("Width", "Width", "")
        {
        }

        public override byte GetValue(VarContainerObject parent)
        {
            return parent.Width;
        }
    }

    internal class VarContainerObject_ValueFieldDescriptor : FieldDescriptor<BoundedList<byte>, VarContainerObject>
    {
        public VarContainerObject_ValueFieldDescriptor() : base("Value", "Value", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(VarContainerObject parent)
        {
            return parent.Value;
        }

        public override void SetValue(VarContainerObject parent, BoundedList<byte> value)
        {
            parent.Value = value;
        }
        /// <summary>
        /// Lets the framework tell a valueless element, whose width was 0x80 or more, apart from
        /// one with an empty value.
        /// </summary>
        public override bool GetHasValue(VarContainerObject parent)
        {
            return parent.HasValue;
        }
    }
}
