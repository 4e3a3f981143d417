/*
 * Describes the TaggedOnuLabel structure to the message framework, with its names, its category
 * and one MacAddress field. The nested field descriptor reads and writes that field on a parent
 * passed as an object. It rejects a null parent and then a parent of the wrong type before either
 * access.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOnuLabelDescriptor : StructureDescriptor<TaggedOnuLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOnuLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged ONU Label";
            }
        }

        public override string Description
        {
            get
            {
                return "A tagged ONU label";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Misc;
            }
        }

        /// <summary>
        /// Returns null, so no length-field information is supplied for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new array on every call, holding just the Label field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the MacAddress Label of a TaggedOnuLabel, which packs it as six bytes.
        /// </summary>
        private class LabelFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get
                {
                    return "Label";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Label";
                }
            }

            public override string Description
            {
                get
                {
                    return "ONU";
                }
            }

            /// <summary>
            /// Returns the parent's MacAddress object itself rather than a copy, so editing it
            /// changes the parent.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuLabel)
                {
                    return ((TaggedOnuLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Checks the parent for null and then for type. A null value then fails in the Label
            /// setter with ArgumentNullException, so the parent always keeps a MacAddress.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuLabel)
                {
                    ((TaggedOnuLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
