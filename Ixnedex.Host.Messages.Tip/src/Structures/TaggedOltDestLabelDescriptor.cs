/*
 * Presents TaggedOltDestLabel to the message framework with display names, the Misc category, no
 * length field and a single DestID field. The nested DestIDFieldDescriptor links that field to
 * objects. It type-checks the untyped parent before reading or writing DestID.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltDestLabelDescriptor : StructureDescriptor<TaggedOltDestLabel>
    {
        /// <summary>
        /// Accessor for DestID. A null parent throws ArgumentNullException, and a parent that is
        /// not a TaggedOltDestLabel throws ArgumentException. Any value from 0 to 65535 is accepted
        /// without further checks.
        /// </summary>
        private class DestIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "DestID"; } }

            public override string LongName { get { return "Dest I D"; } }

            public override string Description { get { return "The OLT destination in question"; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltDestLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedOltDestLabel)parent).DestID;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltDestLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedOltDestLabel)parent).DestID = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "TaggedOltDestLabel"; }
        }

        public override string LongName
        {
            get { return "Tagged OLT Dest Label"; }
        }

        public override string Description
        {
            get { return "A tagged OLT destination label"; }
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
				new DestIDFieldDescriptor()
            };
        }
    }
}
