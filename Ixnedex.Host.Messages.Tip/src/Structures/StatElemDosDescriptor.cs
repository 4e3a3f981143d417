/*
 * Supplies metadata for StatElemDos: names, a description, the Statistics category, no length
 * field, and the single Element field of type StatDos. ElementFieldDescriptor gets and sets
 * Element on a parent passed as an object, after it checks for null and for the type. StatElemDos
 * is sealed, so the type test passes only for StatElemDos instances.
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
    /// Descriptor for StatElemDos
    /// </summary>
    internal sealed class StatElemDosDescriptor : StructureDescriptor<StatElemDos>
    {
        #region IStructureDescriptor<StatElemDos> Members

        public override String ShortName
        {
            get { return "StatElemDos"; }
        }

        public override String LongName
        {
            get { return "Stat Elem Dos"; }
        }

        public override String Description
        {
            get { return "Uniquely identifies a statistic in the group 'Dos'"; }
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
            // Only Element is listed, because the group comes from StatElemBaseDescriptor's common
            // Group field.
            return new IFieldDescriptor[] {
                new ElementFieldDescriptor()
            };

        }

        #endregion

        private class ElementFieldDescriptor : FieldDescriptor<StatDos>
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

            public override StatDos GetValue(Object parent)
            {
                // Null is rejected first, since GetType cannot be called on it.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemDos).IsAssignableFrom(parent.GetType()))
                {
                    // For example, GetValue(new StatElemDos(x)) returns x.
                    return ((StatElemDos)parent).Element;
                }
                else
                {
                    // For example, passing a StatElemIgmpDomain ends here with ArgumentException.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes straight to StatElemDos.Element, which is a plain field assignment. Any
            /// StatDos value, including one not defined in the enum, is kept as given.
            /// </summary>
            public override void SetValue(Object parent, StatDos value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemDos).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemDos)parent).Element = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
