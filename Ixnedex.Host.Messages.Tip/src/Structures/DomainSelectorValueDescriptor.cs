/*
 * Supplies the metadata for DomainSelectorValue: display names, a category, no length-field
 * information, and one field descriptor per member. Each nested field descriptor reads or writes a
 * single member on a parent passed as object. Before doing so, it checks that the parent is
 * non-null and is a DomainSelectorValue, so callers can handle the structure's members without
 * knowing its type. The field descriptors hold no state, and GetFields builds fresh instances on
 * every call.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures { 

    /// <summary>
    /// Describes the DomainSelectorValue custom type structure
    /// </summary>
    internal sealed class DomainSelectorValueDescriptor : StructureDescriptor<DomainSelectorValue>
    {
        /// <summary>
        /// The short name of the structure
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "DomainSelectorValue";
            }
        }
        /// <summary>
        /// The long name of the structure
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Domain Selector Value";
            }
        }
        /// <summary>
        /// A description of this structure
        /// </summary>
        public override string Description
        {
            get
            {
                return "A single selector value structure";
            }
        }
        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
                // Groups this structure with the other domain entries; DomainUsageDescriptor
                // returns the same category.
                return Messages.Tip.Categories.Domain;
            }
        }
        /// <summary>
        /// null for structures.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Returns null. The packed size never varies: DomainSelectorValue.GetByteLength
                // always returns 8 + 1 = 9 bytes, whatever the member values.
                return null;
            }
        }

        /// <summary>
        /// Gets the fields of the structure
        /// </summary>
        /// <returns>A collection of each field of the structure</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists Value before RightMask, the same order in which DomainSelectorValue.Pack
            // writes them and Unpack reads them: an 8-byte UInt64 followed by a 1-byte mask.
            return new IFieldDescriptor[] 
            {
                new ValueFieldDescriptor(),
                new RightMaskFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Describes the Value field of the DomainSelectorValue structure
        /// </summary>
        private class ValueFieldDescriptor : FieldDescriptor<UInt64>
        {
            public override string ShortName
            {
                get
                {
                    return "Value";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Value";
                }
            }
            public override string Description
            {
                get
                {
                    return "Selector value";
                }
            }
            /// <summary>
            /// Returns the parent's 64-bit Value by copy, since UInt64 is a value type; changing
            /// the result does not change the parent.
            /// </summary>
            public override UInt64 GetValue(object parent)
            {
                // A null parent fails with ArgumentNullException before any type check, so the
                // caller learns that the argument was missing rather than mistyped.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // IsAssignableFrom accepts the parent's runtime type if it is DomainSelectorValue
                // or derives from it; because the class is sealed, only DomainSelectorValue itself
                // passes.
                if (parent != null && typeof(DomainSelectorValue).IsAssignableFrom(parent.GetType()))
                {
                    DomainSelectorValue typedParent = (DomainSelectorValue)parent;
                    UInt64 retVal = typedParent.Value;
                    return retVal;
                }
                // Any other non-null type, for example a DomainUsage passed by mistake, ends here
                // with ArgumentException instead of yielding a default value.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt64 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DomainSelectorValue).IsAssignableFrom(parent.GetType()))
                {
                    DomainSelectorValue typedParent = (DomainSelectorValue)parent;
                    // Assigns through the Value property, whose setter stores any UInt64 as given,
                    // so no range rule applies here.
                    typedParent.Value = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Describes the RightMask field of the DomainSelectorValue structure
        /// </summary>
        private class RightMaskFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "RightMask";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Right Mask";
                }
            }
            public override string Description
            {
                get
                {
                    return "Selector value right mask. This is the number of Selector Value bits to ignore from the right.";
                }
            }
            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DomainSelectorValue).IsAssignableFrom(parent.GetType()))
                {
                    DomainSelectorValue typedParent = (DomainSelectorValue)parent;
                    byte retVal = typedParent.RightMask;
                    return retVal;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DomainSelectorValue).IsAssignableFrom(parent.GetType()))
                {
                    DomainSelectorValue typedParent = (DomainSelectorValue)parent;
                    // Stores any byte from 0 to 255 through the RightMask property, which keeps it
                    // without checks.
                    typedParent.RightMask = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
    }
}
