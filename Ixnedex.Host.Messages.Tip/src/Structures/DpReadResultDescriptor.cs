/*
 * Describes DpReadResult for the message framework: its names, its Developer category, no
 * length-field information, and field descriptors for Index and the Result list. The Result
 * descriptor reports a list of exactly four UInt32 entries, matching the bounds DpReadResult gives
 * its own list. Its setter routes through the DpReadResult.Result property, which enforces those
 * same bounds. Every field accessor checks that the object passed as parent is a non-null
 * DpReadResult before touching it.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes the DpReadResult custom type structure
    /// </summary>
    internal sealed class DpReadResultDescriptor : StructureDescriptor<DpReadResult>
    {
        /// <summary>
        /// The short name of the structure
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "DpReadResult";
            }
        }
        /// <summary>
        /// The long name of the structure
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Dp Read Result";
            }
        }
        /// <summary>
        /// A description of this structure
        /// </summary>
        public override string Description
        {
            get
            {
                return "LUE data port read result structure";
            }
        }
        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Messages.Tip.Categories.Developer;
            }
        }
        /// <summary>
        /// null for structures.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Returns null. The Result list's bounds are fixed at four entries, and with four
                // entries DpReadResult.GetByteLength gives 2 + 4 * 4 = 18 bytes.
                return null;
            }
        }

        /// <summary>
        /// Gets the fields of the structure
        /// </summary>
        /// <returns>A collection of each field of the structure</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Index precedes Result, as in DpReadResult.Pack, which writes the 2-byte Index and
            // then each UInt32 of Result in list order.
            return new IFieldDescriptor[] 
            {
                new IndexFieldDescriptor(),
                new ResultFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Describes the Index field of the DpReadResult structure
        /// </summary>
        private class IndexFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return "Index";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Index";
                }
            }
            public override string Description
            {
                get
                {
                    return "Index";
                }
            }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DpReadResult).IsAssignableFrom(parent.GetType()))
                {
                    DpReadResult typedParent = (DpReadResult)parent;
                    // The UInt16 is copied out, so changing the returned value leaves the parent
                    // unchanged.
                    UInt16 retVal = typedParent.Index;
                    return retVal;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DpReadResult).IsAssignableFrom(parent.GetType()))
                {
                    DpReadResult typedParent = (DpReadResult)parent;
                    // Index is stored unchecked; any UInt16 is accepted.
                    typedParent.Index = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Describes the Result field of the DpReadResult structure
        /// </summary>
        private class ResultFieldDescriptor : FieldDescriptor<BoundedList<UInt32>>
        {
            public override string ShortName
            {
                get
                {
                    return "Result";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Result";
                }
            }
            public override string Description
            {
                get
                {
                    return "Data result";
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    // Only this list field overrides DisplayMode; the Index descriptor leaves it
                    // at the base behaviour.
                    return FieldDisplayMode.ChildFields;
                }
            }
            public override IListFieldInfo GetListInfo()
            {
                // These 4 and 4 must stay equal to the minimumEntries and maximumEntries that the
                // DpReadResult constructor passes to its BoundedList. If they drift apart, a list
                // built with these numbers would fail the Result setter's bounds check.
                return new ListFieldInfo<UInt32>(minEntries: 4, maxEntries: 4);
            }
            public override BoundedList<UInt32> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DpReadResult).IsAssignableFrom(parent.GetType()))
                {
                    DpReadResult typedParent = (DpReadResult)parent;
                    // Returns the same BoundedList the parent holds, not a copy, so changes made
                    // through it change the parent; DpReadResult.Clone gives an independent list.
                    BoundedList<UInt32> retVal = typedParent.Result;
                    return retVal;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<UInt32> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(DpReadResult).IsAssignableFrom(parent.GetType()))
                {
                    DpReadResult typedParent = (DpReadResult)parent;
                    // The Result setter throws ArgumentNullException for null, and
                    // ArgumentException unless the new list's bounds are 4 and 4. On either throw,
                    // the parent keeps its existing list.
                    typedParent.Result = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

         

        }
    }
}
