/*
 * Exposes TelbezoMulticastGroupListDaSa to generic display and editing code as one list field,
 * Labels, made of TelbezoMulticastDaSa items. Reads return the structure's current BoundedList,
 * and writes replace it through the Labels property, whose null and bound checks apply.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Display and edit metadata for TelbezoMulticastGroupListDaSa.
    /// </summary>
    internal sealed class TelbezoMulticastGroupListDaSaDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaSa>
    {
        public override string ShortName
        {
            get { return "TelbezoMulticastGroupListDaSa"; }
        }

        public override string LongName
        {
            get { return "Telbezo Multicast Group List Da Sa"; }
        }

        public override string Description
        {
            get { return "Holds a list of TELBEZO multicast labels that are user ID, MAC DA and MAC SA"; }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// No length field is described. Unpacking reads TelbezoMulticastDaSa items until the end
        /// of the stream, so the list's extent is set by the stream rather than by a stored count.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Labels is the only specific field; the label-type byte before it is covered as a
            // common field by the base descriptor.
            return new IFieldDescriptor[]
            {
                new LabelsFieldDescriptor(),
            };
        }

        private class LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaSa>>
        {
            public override string ShortName
            {
                get { return "Labels"; }
            }

            public override string LongName
            {
                get { return "Labels"; }
            }

            public override string Description
            {
                get { return "TELBEZO multicast labels"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // Describes the list items as TelbezoMulticastDaSa for the editor.
                return new ListFieldInfo<TelbezoMulticastDaSa>();
            }

            public override BoundedList<TelbezoMulticastDaSa> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The class is sealed, so only an exact TelbezoMulticastGroupListDaSa passes; any
                // other parent type gets an ArgumentException.
                if (parent != null && typeof(TelbezoMulticastGroupListDaSa).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupListDaSa)parent).Labels;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The new list must have the same MinimumEntries and MaximumEntries as the one it
            /// replaces, otherwise ArgumentException is thrown; a list built with other bounds is
            /// refused even when its entries are valid.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TelbezoMulticastDaSa> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupListDaSa).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupListDaSa)parent).Labels = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
