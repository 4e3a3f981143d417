/*
 * Describes the StatElemUnknown structure to the message framework. It supplies display names, a
 * description, the Statistics category and no length field info. Its field list holds one byte
 * field named Element. The nested field descriptor reads and writes that byte on a parent passed
 * as a plain object, rejecting null with ArgumentNullException and any other type with
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatElemUnknownDescriptor : StructureDescriptor<StatElemUnknown>
    {
        /// <summary>
        /// Exposes StatElemUnknown.Element to the framework, which hands over the owning structure
        /// untyped; GetValue and SetValue apply the same two checks before touching the property.
        /// </summary>
        private class ElementFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "Element"; }
            }

            public override string LongName
            {
                get { return "Element"; }
            }

            public override string Description
            {
                get { return "Statistic element"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // IsAssignableFrom accepts StatElemUnknown itself or any type derived from it;
                // everything else falls through to the ArgumentException below.
                if (parent != null && typeof(StatElemUnknown).IsAssignableFrom(parent.GetType()))
                {
                    return ((StatElemUnknown)parent).Element;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatElemUnknown).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemUnknown)parent).Element = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "StatElemUnknown"; }
        }

        public override string LongName
        {
            get { return "Stat Elem Unknown"; }
        }

        public override string Description
        {
            get { return "A catch-all for stat identifiers in an unknown group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// A new array and a new field descriptor are built on every call, so a caller that changes
        /// the returned array does not affect later calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new ElementFieldDescriptor(),
            };
        }
    }
}
