/*
 * Presents TaggedLueStatIDLabel to the message framework with fixed names, the Misc category, no
 * length field and one editable field. The nested StatIDFieldDescriptor links that field to an
 * object instance. It checks the object's type and then reads or writes StatID directly.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedLueStatIDLabelDescriptor : StructureDescriptor<TaggedLueStatIDLabel>
    {
        /// <summary>
        /// Accessor for StatID. A null parent throws ArgumentNullException, and any object that is
        /// not a TaggedLueStatIDLabel throws ArgumentException. Because the label class is sealed,
        /// only its own instances pass. The whole uint range is accepted without further checks.
        /// </summary>
        private class StatIDFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "StatID"; } }

            public override string LongName { get { return "Stat I D"; } }

            public override string Description { get { return "The OLT LUE user statistic index"; } }

            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedLueStatIDLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedLueStatIDLabel)parent).StatID;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedLueStatIDLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedLueStatIDLabel)parent).StatID = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "TaggedLueStatIDLabel"; }
        }

        public override string LongName
        {
            get { return "Tagged Lue Stat I D Label"; }
        }

        public override string Description
        {
            get { return "A tagged OLT LUE user stat label"; }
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
        /// The single entry is StatIDFieldDescriptor, built anew on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
				new StatIDFieldDescriptor()
            };
        }
    }
}
