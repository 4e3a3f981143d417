/*
 * Supplies metadata for StatElemEponMacTx: names, a description, the Statistics category, no
 * length field, and the single Element field of type StatEponMacTx. ElementFieldDescriptor gets
 * and sets that element on a parent passed as an object, after it checks for null and for the
 * type. StatElemEponMacTx is sealed, so only its own instances pass the type test.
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
    /// Descriptor for StatElemEponMacTx
    /// </summary>
    internal sealed class StatElemEponMacTxDescriptor : StructureDescriptor<StatElemEponMacTx>
    {
        #region IStructureDescriptor<StatElemEponMacTx> Members

        public override String ShortName
        {
            get { return "StatElemEponMacTx"; }
        }

        public override String LongName
        {
            get { return "Stat Elem EPON MAC Tx"; }
        }

        public override String Description
        {
            get { return "Uniquely identifies a statistic in the group 'EponMacTx'"; }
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
            // No length field is described for this structure.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field here, because the group comes from
            // StatElemBaseDescriptor's common Group field.
            return new IFieldDescriptor[] {
                new ElementFieldDescriptor()
            };

        }

        #endregion

        private class ElementFieldDescriptor : FieldDescriptor<StatEponMacTx>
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

            public override StatEponMacTx GetValue(Object parent)
            {
                // Null is rejected before GetType is used.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemEponMacTx).IsAssignableFrom(parent.GetType()))
                {
                    // For example, GetValue(new StatElemEponMacTx(x)) returns x.
                    return ((StatElemEponMacTx)parent).Element;
                }
                else
                {
                    // A parent of another type, such as StatElemEponMacRx, is refused with
                    // ArgumentException.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The Element setter assigns directly, so any StatEponMacTx value passes unchanged,
            /// including one not defined in the enum.
            /// </summary>
            public override void SetValue(Object parent, StatEponMacTx value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemEponMacTx).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemEponMacTx)parent).Element = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
