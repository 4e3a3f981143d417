/*
 * Exposes TelbezoMulticastGroupListDa to the framework's generic display and editing code as a
 * single list field, Labels, whose items are TelbezoMulticastDa labels. The accessor reads the
 * structure's current BoundedList and replaces the whole list through the Labels property, so the
 * checks in that setter govern any replacement made here.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Display and edit metadata for TelbezoMulticastGroupListDa.
    /// </summary>
    internal sealed class TelbezoMulticastGroupListDaDescriptor : StructureDescriptor<TelbezoMulticastGroupListDa>
    {
        public override string ShortName
        {
            get { return "TelbezoMulticastGroupListDa"; }
        }

        public override string LongName
        {
            get { return "Telbezo Multicast Group List Da"; }
        }

        public override string Description
        {
            get { return "Holds a list of TELBEZO multicast labels that are user ID and MAC DA"; }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// The list has no length or count field. UnpackClassifiedFields keeps reading
        /// TelbezoMulticastDa items until the stream position reaches its length, so the labels
        /// must be the last data in the stream.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Labels is the only field listed; the label-type byte in front of it belongs to the
            // common fields of the base descriptor.
            return new IFieldDescriptor[]
            {
                new LabelsFieldDescriptor(),
            };
        }

        private class LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDa>>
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
                // Describes the list items as TelbezoMulticastDa for the editor.
                return new ListFieldInfo<TelbezoMulticastDa>();
            }

            public override BoundedList<TelbezoMulticastDa> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The structure is sealed, so only a TelbezoMulticastGroupListDa passes; other
                // list types, such as TelbezoMulticastGroupListDaSa, get an ArgumentException.
                if (parent != null && typeof(TelbezoMulticastGroupListDa).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoMulticastGroupListDa)parent).Labels;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A replacement list must have the same MinimumEntries and MaximumEntries as the
            /// current list, or the Labels setter throws ArgumentException; a null list throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TelbezoMulticastDa> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(TelbezoMulticastGroupListDa).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoMulticastGroupListDa)parent).Labels = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
