/*
 * Describes the StatId structure to the message framework. It supplies names, a description, the
 * Statistics category, no length field info, and an ordered list of two field descriptors, Val and
 * Flags. Each nested descriptor reads or writes one StatId property on a parent passed as a plain
 * object. A null parent throws ArgumentNullException, and a parent of any other type throws
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatIdDescriptor : StructureDescriptor<StatId>
    {
        /// <summary>
        /// Val is typed as StatElemBase, so the field can hold any StatElemBase subclass, such as
        /// StatElemUnknown.
        /// </summary>
        private class ValFieldDescriptor : FieldDescriptor<StatElemBase>
        {
            public override string ShortName
            {
                get { return "Val"; }
            }

            public override string LongName
            {
                get { return "Val"; }
            }

            public override string Description
            {
                get { return "Statistic group and element"; }
            }

            public override StatElemBase GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatId).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatId)parent).Val;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, StatElemBase value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Assignment goes through the StatId.Val setter, which throws
                // ArgumentNullException when value is null, so a null element is still rejected
                // after the parent checks pass.
                if (parent != null && typeof(StatId).IsAssignableFrom(parent.GetType()))
                {
                    ((StatId)parent).Val = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class FlagsFieldDescriptor : FieldDescriptor<StatFlags>
        {
            public override string ShortName
            {
                get { return "Flags"; }
            }

            public override string LongName
            {
                get { return "Flags"; }
            }

            public override string Description
            {
                get { return "Statistic flags"; }
            }

            public override StatFlags GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatId).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatId)parent).Flags;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, StatFlags value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The StatId.Flags setter stores any value unchecked, including bits that have no
                // named entry in StatFlagsDescriptor.
                if (parent != null && typeof(StatId).IsAssignableFrom(parent.GetType()))
                {
                    ((StatId)parent).Flags = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "StatId"; }
        }

        public override string LongName
        {
            get { return "Stat ID"; }
        }

        public override string Description
        {
            get { return "Ixnedex statistic identifier with flags"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// No length field info is given; StatId computes its own size in GetByteLength as the
        /// element's length plus one flags byte.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Val comes before Flags, the same order in which StatId.Pack writes them and Unpack reads
        /// them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new ValFieldDescriptor(),
                new FlagsFieldDescriptor(),
            };
        }
    }
}
