/*
 * Describes the TaggedOltQueueLabel structure to the message framework, with its names, its
 * category and one OltQueueLabel field. The nested field descriptor reads and writes that field on
 * an object parent. Each access first throws ArgumentNullException for null and ArgumentException
 * for any other type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltQueueLabelDescriptor : StructureDescriptor<TaggedOltQueueLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOltQueueLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged OLT Queue Label";
            }
        }

        public override string Description
        {
            get
            {
                return "A tagged OLT queue label";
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
        /// Returns null, meaning no length-field information is given for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gives a newly built array on each call, containing only the Label field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the OltQueueLabel that a TaggedOltQueueLabel carries.
        /// </summary>
        private class LabelFieldDescriptor : FieldDescriptor<OltQueueLabel>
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
                    return "The OLT queue in question";
                }
            }

            /// <summary>
            /// Hands back the parent's own OltQueueLabel instance, so changes made to the returned
            /// object appear in the parent and in its later Pack output.
            /// </summary>
            public override OltQueueLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltQueueLabel)
                {
                    return ((TaggedOltQueueLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The parent checks come before any use of the value. A null value then reaches the
            /// Label setter, which throws ArgumentNullException and leaves the old label in place.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltQueueLabel)
                {
                    ((TaggedOltQueueLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
