/*
 * Describes the TaggedOnuPortLabel structure to the message framework, with its names, its
 * category and one PortLabel field. The nested field descriptor gets and sets that field on an
 * object parent. Each access throws ArgumentNullException for a null parent and ArgumentException
 * for a parent of any other type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOnuPortLabelDescriptor : StructureDescriptor<TaggedOnuPortLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOnuPortLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged ONU Port Label";
            }
        }

        public override string Description
        {
            get
            {
                return "An ONU tagged port label";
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
        /// Returns null, so the structure is described without length-field information.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a newly built array per call, whose only entry is the Label field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the PortLabel held by a TaggedOnuPortLabel.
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
                    return "The ONU port in question";
                }
            }

            /// <summary>
            /// Returns the same PortLabel object the parent stores, so changing it changes the
            /// parent. Use CloneSpecific on the structure when an independent copy is needed.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuPortLabel)
                {
                    return ((TaggedOnuPortLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// A null value passes both parent checks but fails in the Label setter with
            /// ArgumentNullException, so the parent never holds a null PortLabel.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOnuPortLabel)
                {
                    ((TaggedOnuPortLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
