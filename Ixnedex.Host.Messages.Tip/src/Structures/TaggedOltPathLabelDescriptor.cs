/*
 * Describes the TaggedOltPathLabel structure to the message framework, with its names, its
 * category and a single PathID field. The nested field descriptor gets and sets PathID on a parent
 * passed in as an object, after checking that parent for null and for type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltPathLabelDescriptor : StructureDescriptor<TaggedOltPathLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOltPathLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged OLT Path Label";
            }
        }

        public override string Description
        {
            get
            {
                return "A tagged OLT path label";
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
        /// Returns a fresh array on each call, holding only the PathID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new PathIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Typed as ushort, so values run from 0 to 65535. TaggedOltPathLabel defaults PathID to 0
        /// and packs it as two bytes.
        /// </summary>
        private class PathIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "PathID";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Path I D";
                }
            }

            public override string Description
            {
                get
                {
                    return "The OLT path in question";
                }
            }

            /// <summary>
            /// Checks for null first (ArgumentNullException), then for type (ArgumentException).
            /// Because ushort is a value type, the caller gets a copy, and changing that copy does
            /// not affect the parent.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltPathLabel)
                {
                    return ((TaggedOltPathLabel)parent).PathID;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Every ushort value is accepted: the PathID setter stores it without checks, so only
            /// a bad parent can make this throw.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltPathLabel)
                {
                    ((TaggedOltPathLabel)parent).PathID = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
