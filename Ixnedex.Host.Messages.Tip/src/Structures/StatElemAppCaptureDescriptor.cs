/*
 * Supplies metadata for StatElemAppCapture: names, a description, the Statistics category, no
 * length field, and one field, Element. The nested ElementFieldDescriptor reads and writes the
 * StatAppCapture element on a parent that is passed in as a plain object. It checks for null and
 * for the right type before it casts.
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
    /// Descriptor for StatElemAppCapture
    /// </summary>
    internal sealed class StatElemAppCaptureDescriptor : StructureDescriptor<StatElemAppCapture>
    {
        #region IStructureDescriptor<StatElemAppCapture> Members

        public override String ShortName
        {
            get { return "StatElemAppCapture"; }
        }

        public override String LongName
        {
            get { return "Stat Elem App Capture"; }
        }

        public override String Description
        {
            get { return "Uniquely identifies a statistic in the group 'AppCapture'"; }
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
            // Returns null, so no length field is described for this structure.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Element is the only field listed here, because StatElemBaseDescriptor already lists
            // Group as the common field of every StatElem type.
            return new IFieldDescriptor[] {
                new ElementFieldDescriptor()
            };

        }

        #endregion

        /// <summary>
        /// Binds the Element field to StatAppCapture values, and each GetFields call builds a new
        /// instance.
        /// </summary>
        private class ElementFieldDescriptor : FieldDescriptor<StatAppCapture>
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

            public override StatAppCapture GetValue(Object parent)
            {
                // Null is tested before the type check, because calling GetType on a null parent
                // would throw NullReferenceException instead.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemAppCapture).IsAssignableFrom(parent.GetType()))
                {
                    // IsAssignableFrom on the runtime type accepts StatElemAppCapture and any type
                    // derived from it, so this cast cannot fail.
                    return ((StatElemAppCapture)parent).Element;
                }
                else
                {
                    // Any other object is refused, including a different StatElemBase subtype such
                    // as StatElemDos.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, StatAppCapture value)
            {
                // Uses the same null and type checks as GetValue, and no check on value is made
                // here before it is assigned.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(StatElemAppCapture).IsAssignableFrom(parent.GetType()))
                {
                    ((StatElemAppCapture)parent).Element = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
