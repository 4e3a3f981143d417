/*
 * Describes the TaggedOltLinkLabel structure to the message framework by giving its names, its
 * category and its one field. The nested field descriptor reads and writes that field on an
 * instance passed in as a plain object. Callers get the field list from GetFields and then call
 * GetValue or SetValue with a parent instance.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltLinkLabelDescriptor : StructureDescriptor<TaggedOltLinkLabel>
    {
        public override string ShortName
        {
            get
            {
                return "TaggedOltLinkLabel";
            }
        }

        public override string LongName
        {
            get
            {
                return "Tagged OLT Link Label";
            }
        }

        public override string Description
        {
            get
            {
                return "An OLT tagged link label";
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
        /// Returns null, so this descriptor gives no length-field information for the structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a new one-element array on each call, so Label is the only field the structure
        /// exposes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LabelFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the MacAddress Label of a TaggedOltLinkLabel; it keeps no state of its own.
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
                    return "The OLT link in question";
                }
            }

            /// <summary>
            /// A null parent is rejected first with ArgumentNullException, and any other object
            /// that is not a TaggedOltLinkLabel gets ArgumentException, so a wrong parent never
            /// yields a value.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltLinkLabel)
                {
                    return ((TaggedOltLinkLabel)parent).Label;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Runs the same two parent checks in the same order as GetValue, then hands the value
            /// unchanged to the Label property, which handles any check on the value itself.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is TaggedOltLinkLabel)
                {
                    ((TaggedOltLinkLabel)parent).Label = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
