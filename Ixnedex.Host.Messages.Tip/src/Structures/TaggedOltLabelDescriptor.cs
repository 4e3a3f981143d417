/*
 * Presents TaggedOltLabel to the message framework with display names, the Misc category, no
 * length field and one Label field holding the MAC address. The nested LabelFieldDescriptor checks
 * that the untyped parent is a TaggedOltLabel, then reads or writes its Label property.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltLabelDescriptor : StructureDescriptor<TaggedOltLabel>
    {
        /// <summary>
        /// Accessor for the MAC address. A null parent throws ArgumentNullException, and a parent
        /// of another type throws ArgumentException. GetValue returns the label's own MacAddress
        /// object, and a null value passed to SetValue is rejected by the Label setter.
        /// </summary>
        private class LabelFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Label"; } }

            public override string LongName { get { return "Label"; } }

            public override string Description { get { return "OLT MAC Address"; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedOltLabel)parent).Label;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedOltLabel)parent).Label = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "TaggedOltLabel"; }
        }

        public override string LongName
        {
            get { return "Tagged OLT Label"; }
        }

        public override string Description
        {
            get { return "A tagged OLT label"; }
        }

        public override ICategory Category
        {
            get { return Categories.Misc; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// One field, with a new descriptor instance built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
				new LabelFieldDescriptor()
            };
        }
    }
}
