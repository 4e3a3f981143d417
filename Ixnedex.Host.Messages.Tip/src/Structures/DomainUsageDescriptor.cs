/*
 * Describes DomainUsage to the message framework: its names, its Domain category, the absence of
 * length-field information, and descriptors for its two UInt16 members. Each nested field
 * descriptor takes the parent as object. It rejects null with ArgumentNullException and any
 * non-DomainUsage with ArgumentException, then reads or writes one property. GetFields returns Id
 * first and UsageCount second, the same order in which DomainUsage.Pack writes them, so the field
 * list and the 4-byte packed layout line up.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures { 

    /// <summary>
    /// Describes the DomainUsage custom type structure
    /// </summary>
    internal sealed class DomainUsageDescriptor : StructureDescriptor<DomainUsage>
    {
        /// <summary>
        /// The short name of the structure
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "DomainUsage";
            }
        }
        /// <summary>
        /// The long name of the structure
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Domain Usage";
            }
        }
        /// <summary>
        /// A description of this structure
        /// </summary>
        public override string Description
        {
            get
            {
                return "A domain ID with its usage count";
            }
        }
        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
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
                // Returns null. DomainUsage.GetByteLength counts 2 + 2 = 4 bytes whatever the
                // values, so the packed size does not vary.
                return null;
            }
        }

        /// <summary>
        /// Gets the fields of the structure
        /// </summary>
        /// <returns>A collection of each field of the structure</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array with fresh descriptor instances is built per call; the descriptors keep
            // no state, so every call yields an equivalent list.
            return new IFieldDescriptor[] 
            {
                new IdFieldDescriptor(),
                new UsageCountFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Describes the Id field of the DomainUsage structure
        /// </summary>
        private class IdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return "Id";
                }
            }
            public override string LongName
            {
                get
                {
                    return "ID";
                }
            }
            public override string Description
            {
                get
                {
                    return "Domain ID (user-defined)";
                }
            }
            /// <summary>
            /// Returns the parent's Id as a value copy; for a DomainUsage built with new
            /// DomainUsage(7, 3) this yields 7.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Because DomainUsage is sealed, this check passes only for an actual DomainUsage
                // instance.
                if (parent != null && typeof(DomainUsage).IsAssignableFrom(parent.GetType()))
                {
                    DomainUsage typedParent = (DomainUsage)parent;
                    UInt16 retVal = typedParent.Id;
                    return retVal;
                }
                // Reached for any non-null object of another type, so a wrong parent never
                // silently returns a default value.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DomainUsage).IsAssignableFrom(parent.GetType()))
                {
                    DomainUsage typedParent = (DomainUsage)parent;
                    // Writes straight through the Id property, which accepts any UInt16 from 0 to
                    // 65535 without validation.
                    typedParent.Id = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Describes the UsageCount field of the DomainUsage structure
        /// </summary>
        private class UsageCountFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return "UsageCount";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Usage Count";
                }
            }
            public override string Description
            {
                get
                {
                    return "Usage count";
                }
            }
            /// <summary>
            /// Returns UsageCount by value; for new DomainUsage(7, 3) it yields 3.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DomainUsage).IsAssignableFrom(parent.GetType()))
                {
                    DomainUsage typedParent = (DomainUsage)parent;
                    UInt16 retVal = typedParent.UsageCount;
                    return retVal;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DomainUsage).IsAssignableFrom(parent.GetType()))
                {
                    DomainUsage typedParent = (DomainUsage)parent;
                    // UsageCount is a plain UInt16 with no bounds check in its setter, so any
                    // value from 0 to 65535 is stored as given.
                    typedParent.UsageCount = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
    }
}
