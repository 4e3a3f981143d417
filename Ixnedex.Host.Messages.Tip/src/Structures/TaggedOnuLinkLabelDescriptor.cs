/*
 * Describes the TaggedOnuLinkLabel structure to the message framework, with its names, its
 * category and one MacAddress field. The nested field descriptor gets and sets that field on a
 * parent given as an object. It throws ArgumentNullException for a null parent and
 * ArgumentException for a parent of another type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOnuLinkLabelDescriptor : StructureDescriptor<TaggedOnuLinkLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOnuLinkLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged ONU Link Label";
            }
        }

        public override string Description
        {
            get
            {
                return "An ONU tagged link label";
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
        /// Returns null, so this descriptor carries no length-field information.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a fresh one-element array per call; Label is the only field listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the MacAddress Label of a TaggedOnuLinkLabel, which is six bytes on the
        /// wire.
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
                    return "The ONU link in question";
                }
            }

            /// <summary>
            /// Gives back the parent's own MacAddress object, so any change made to it also shows
            /// in the parent.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuLinkLabel)
                {
                    return ((TaggedOnuLinkLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Only a TaggedOnuLinkLabel parent gets this far. Its Label setter then rejects a null
            /// value with ArgumentNullException, so the stored label is never null.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuLinkLabel)
                {
                    ((TaggedOnuLinkLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
