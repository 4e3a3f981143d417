/*
 * Describes TelbezoMulticastGroupListDaSa to the message framework as a plain structure with a
 * single field, Labels, whose descriptor gets and replaces the parent's bounded label list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoMulticastGroupListDaSaDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaSa>
    {
        public TelbezoMulticastGroupListDaSaDescriptor()
            : base("TelbezoMulticastGroupListDaSa", "Telbezo Multicast Group List Da Sa", "Holds a list of TELBEZO multicast labels that are user ID, MAC DA and MAC SA", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] returnMe = new IFieldDescriptor[]{
                new TelbezoMulticastGroupListDaSa_LabelsFieldDescriptor(),
            };
            return returnMe;
        }
    }

    internal class TelbezoMulticastGroupListDaSa_LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaSa>, TelbezoMulticastGroupListDaSa>
    {
        public TelbezoMulticastGroupListDaSa_LabelsFieldDescriptor()
            : base("Labels", "Labels", "TELBEZO multicast labels")
        {
        }

        /// <summary>
        /// Supplies list metadata for TelbezoMulticastDaSa entries, passing null for all four
        /// ListFieldInfo arguments.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoMulticastDaSa>(null, null, null, null);
        }

        public override BoundedList<TelbezoMulticastDaSa> GetValue(TelbezoMulticastGroupListDaSa parent)
        {
            return parent.Labels;
        }

        /// <summary>
        /// Goes through the Labels setter, so a null list or one with different minimum or maximum
        /// entry bounds throws.
        /// </summary>
        public override void SetValue(TelbezoMulticastGroupListDaSa parent, BoundedList<TelbezoMulticastDaSa> value)
        {
            parent.Labels = value;
        }
    }
}
