/*
 * Describes the TaggedOnuLinkQueueLabel structure to the message framework, with its names, its
 * category and one OnuLinkQueueLabel field. The nested field descriptor reads and writes that
 * field on a parent passed as an object. A null parent gets ArgumentNullException and any other
 * type gets ArgumentException before either access.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOnuLinkQueueLabelDescriptor : StructureDescriptor<TaggedOnuLinkQueueLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOnuLinkQueueLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged ONU Link Queue Label";
            }
        }

        public override string Description
        {
            get
            {
                return "A tagged ONU logical link queue label";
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
        /// Creates a new array on each call, with Label as the single field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the OnuLinkQueueLabel that a TaggedOnuLinkQueueLabel carries; the byte
        /// length of this field comes from the label's own GetByteLength.
        /// </summary>
        private class LabelFieldDescriptor : FieldDescriptor<OnuLinkQueueLabel>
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
                    return "The ONU logical link queue in question";
                }
            }

            /// <summary>
            /// Returns the parent's stored OnuLinkQueueLabel instance, not a clone, so edits made
            /// through the result change what the parent packs.
            /// </summary>
            public override OnuLinkQueueLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuLinkQueueLabel)
                {
                    return ((TaggedOnuLinkQueueLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Checks the parent before the value. A null value then reaches the Label setter,
            /// which throws ArgumentNullException and keeps the previous label.
            /// </summary>
            public override void SetValue(object parent, OnuLinkQueueLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuLinkQueueLabel)
                {
                    ((TaggedOnuLinkQueueLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
