/*
 * Describes TelbezoMulticastGroupListDaSa to the message framework. The structure descriptor lists
 * one field, Labels. Its field descriptor gets and sets that list on an instance and reports list
 * metadata through GetListInfo.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TelbezoMulticastGroupListDaSaDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaSa>
    {
        public TelbezoMulticastGroupListDaSaDescriptor()
            : base("TelbezoMulticastGroupListDaSa", "Telbezo Multicast Group List Da Sa", "Holds a list of TELBEZO multicast labels that are user ID, MAC DA and MAC SA", Categories.Telbezo, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            { 
                new TelbezoMulticastGroupListDaSa_LabelsFieldDescriptor()
            };
        }
    }

    internal class TelbezoMulticastGroupListDaSa_LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaSa>, TelbezoMulticastGroupListDaSa>
    {
        public TelbezoMulticastGroupListDaSa_LabelsFieldDescriptor() : base("Labels", "Labels", "TELBEZO multicast labels") { }
        /// <summary>
        /// All four ListFieldInfo arguments are passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TelbezoMulticastDaSa>(null, null, null, null); }
        public override BoundedList<TelbezoMulticastDaSa> GetValue(TelbezoMulticastGroupListDaSa parent) { return parent.Labels; }
        /// <summary>
        /// Goes through the Labels setter, which throws ArgumentNullException on null. It throws
        /// ArgumentException when the new list's MinimumEntries or MaximumEntries differ from the
        /// current list's.
        /// </summary>
        public override void SetValue(TelbezoMulticastGroupListDaSa parent, BoundedList<TelbezoMulticastDaSa> value) { parent.Labels = value; }
    }
}
