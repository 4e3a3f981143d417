/*
 * Supplies metadata for StatElemEponLifRx: names, a description, the Statistics category, no
 * length field, and one field, Element, of type StatEponLifRx. The nested ElementFieldDescriptor
 * reads and writes that element on a parent passed as an object. StatElemEponLifRx is sealed, so
 * after the null check the type test passes only for StatElemEponLifRx itself.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Descriptor for StatElemEponLifRx
    /// </summary>
    internal sealed class StatElemEponLifRxDescriptor : StructureDescriptor<StatElemEponLifRx>
    {
        #region IStructureDescriptor<StatElemEponLifRx> Members

        public override String ShortName
        {
            get { return "StatElemEponLifRx"; }
        }

        public override String LongName
        {
            get { return "Stat Elem EPON Lif Rx"; }
        }

        public override String Description
        {
            get { return "Uniquely identifies a statistic in the group 'EponLifRx'"; }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Statistics;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // Returns null, so no length field is described.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field here, and the group is covered by the Group common field
            // in StatElemBaseDescriptor.
            return new IFieldDescriptor[] {
                new ElementFieldDescriptor()
            };

        }

        #endregion

        private class ElementFieldDescriptor : FieldDescriptor<StatEponLifRx>
        {

            public override String ShortName
            {
                get { return "Element"; }
            }

            public override String LongName
            {
                get { return "Element"; }
            }

            public override String Description
            {
                get { return "Statistic element"; }
            }

            public override StatEponLifRx GetValue(Object parent)
            {
                // Checking for null first avoids calling GetType on a null reference.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemEponLifRx).IsAssignableFrom(parent.GetType()))
                {
                    // For example, GetValue(new StatElemEponLifRx(x)) returns x.
                    return ((StatElemEponLifRx)parent).Element;
                }
                else
                {
                    // Any other type, such as StatElemEponLifTx, is refused with
                    // ArgumentException.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assigns through the Element setter, which stores the value unchanged. Undefined
            /// StatEponLifRx values are therefore kept as well.
            /// </summary>
            public override void SetValue(Object parent, StatEponLifRx value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemEponLifRx).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemEponLifRx)parent).Element = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
