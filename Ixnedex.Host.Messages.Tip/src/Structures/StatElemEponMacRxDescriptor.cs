/*
 * Supplies metadata for StatElemEponMacRx: names, a description, the Statistics category, no
 * length field, and one field, Element, of type StatEponMacRx. The nested ElementFieldDescriptor
 * reads and writes that element on a parent passed as an object. StatElemEponMacRx is sealed, so
 * after the null check the type test accepts only StatElemEponMacRx instances.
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
    /// Descriptor for StatElemEponMacRx
    /// </summary>
    internal sealed class StatElemEponMacRxDescriptor : StructureDescriptor<StatElemEponMacRx>
    {
        #region IStructureDescriptor<StatElemEponMacRx> Members

        public override String ShortName
        {
            get { return "StatElemEponMacRx"; }
        }

        public override String LongName
        {
            get { return "Stat Elem EPON MAC Rx"; }
        }

        public override String Description
        {
            get { return "Uniquely identifies a statistic in the group 'EponMacRx'"; }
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
            // Only Element is listed, and the group part is the Group common field in
            // StatElemBaseDescriptor.
            return new IFieldDescriptor[] {
                new ElementFieldDescriptor()
            };

        }

        #endregion

        private class ElementFieldDescriptor : FieldDescriptor<StatEponMacRx>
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

            public override StatEponMacRx GetValue(Object parent)
            {
                // The null case is handled before GetType would be called on it.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemEponMacRx).IsAssignableFrom(parent.GetType()))
                {
                    // For example, GetValue(new StatElemEponMacRx(x)) returns x.
                    return ((StatElemEponMacRx)parent).Element;
                }
                else
                {
                    // Any other object, such as a StatElemEponMacTx, is refused with
                    // ArgumentException.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Stores value through the plain Element setter. An undefined StatEponMacRx value is
            /// kept as given.
            /// </summary>
            public override void SetValue(Object parent, StatEponMacRx value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemEponMacRx).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemEponMacRx)parent).Element = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
