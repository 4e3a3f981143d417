/*
 * Presents TaggedOltDomainLabel to the message framework with display names, the Misc category, no
 * length field and one DomainID field. The nested DomainIDFieldDescriptor bridges that field and a
 * label instance. It checks the untyped parent's type, then reads or writes DomainID directly.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltDomainLabelDescriptor : StructureDescriptor<TaggedOltDomainLabel>
    {
        /// <summary>
        /// Accessor for DomainID. A null parent throws ArgumentNullException, and a parent of any
        /// other type, including the structurally similar TaggedOltDestLabel, throws
        /// ArgumentException. All ushort values are accepted.
        /// </summary>
        private class DomainIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "DomainID"; } }

            public override string LongName { get { return "Domain I D"; } }

            public override string Description { get { return "The OLT domain in question"; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltDomainLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedOltDomainLabel)parent).DomainID;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltDomainLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedOltDomainLabel)parent).DomainID = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "TaggedOltDomainLabel"; }
        }

        public override string LongName
        {
            get { return "Tagged OLT Domain Label"; }
        }

        public override string Description
        {
            get { return "A tagged OLT domain label"; }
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
				new DomainIDFieldDescriptor()
            };
        }
    }
}
