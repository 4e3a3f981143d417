/*
 * Describes the TaggedOltPortLabel structure to the message framework, with its names, its
 * category and its single PortLabel field. The nested field descriptor reads and writes that field
 * on a parent passed in as an object. It checks the parent for null and then for type before
 * touching the Label property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltPortLabelDescriptor : StructureDescriptor<TaggedOltPortLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOltPortLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged OLT Port Label";
            }
        }

        public override string Description
        {
            get
            {
                return "An OLT tagged port label";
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
        /// Returns null, so this structure is described without length-field information.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a new one-element array on each call; Label is the only field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the PortLabel held by a TaggedOltPortLabel.
        /// </summary>
        private class LabelFieldDescriptor : FieldDescriptor<PortLabel>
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
                    return "The OLT port in question";
                }
            }

            /// <summary>
            /// Returns the very PortLabel object the parent holds, not a clone, so changes made
            /// through it change the parent. Only CloneSpecific on the structure makes a copy.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltPortLabel)
                {
                    return ((TaggedOltPortLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// A null value gets past both parent checks, but the Label setter of
            /// TaggedOltPortLabel throws ArgumentNullException for it, so a null label is never
            /// stored.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltPortLabel)
                {
                    ((TaggedOltPortLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
