/*
 * Describes the Duid structure for the message framework: names, the Layer3 category, no
 * length-field information, and a single field descriptor for its byte list. That descriptor
 * reports exactly ten entries, the bounds the Duid constructor gives its list. It reads or writes
 * the list on a parent passed as object, after checking that the parent is a non-null Duid.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes the Duid custom type structure
    /// </summary>
    internal sealed class DuidDescriptor : StructureDescriptor<Duid>
    {
        /// <summary>
        /// The short name of the structure
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "Duid";
            }
        }
        /// <summary>
        /// The long name of the structure
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Duid";
            }
        }
        /// <summary>
        /// A description of this structure
        /// </summary>
        public override string Description
        {
            get
            {
                return "A DUID (DHCP for IPv6 Unique Identifier) structure";
            }
        }
        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Messages.Tip.Categories.Layer3;
            }
        }
        /// <summary>
        /// null for structures.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Returns null. Duid.Pack writes one byte per entry, so a Duid holding its ten
                // entries packs to 10 bytes.
                return null;
            }
        }

        /// <summary>
        /// Gets the fields of the structure
        /// </summary>
        /// <returns>A collection of each field of the structure</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Bytes is the only field, so this one descriptor covers the entire packed form of a
            // Duid.
            return new IFieldDescriptor[] 
            {
                new BytesFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Describes the Bytes field of the Duid structure
        /// </summary>
        private class BytesFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            {
                get
                {
                    return "Bytes";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Bytes";
                }
            }
            public override string Description
            {
                get
                {
                    return "The bytes that make up the DUID";
                }
            }
            public override IListFieldInfo GetListInfo()
            {
                // Must match the 10 and 10 passed to the BoundedList in the Duid constructor,
                // because the Bytes setter rejects any list whose bounds differ from the current
                // ones.
                return new ListFieldInfo<byte>(minEntries: 10, maxEntries: 10);
            }
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(Duid).IsAssignableFrom(parent.GetType()))
                {
                    Duid typedParent = (Duid)parent;
                    // The parent's live list is returned, not a copy; writing an entry through it
                    // changes the Duid.
                    BoundedList<byte> retVal = typedParent.Bytes;
                    return retVal;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(Duid).IsAssignableFrom(parent.GetType()))
                {
                    Duid typedParent = (Duid)parent;
                    // The Bytes setter throws ArgumentNullException for null, and
                    // ArgumentException unless the bounds are 10 and 10. On either throw, the Duid
                    // keeps its previous list.
                    typedParent.Bytes = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
