/*
 * Describes TelbezoMulticastGroupListDaipVid to generic tools through one field descriptor that
 * reads and writes its Labels list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TelbezoMulticastGroupListDaipVidDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaipVid> {
        public TelbezoMulticastGroupListDaipVidDescriptor() : base("TelbezoMulticastGroupListDaipVid", "Telbezo Multicast Group List Daip Vid", "Control based on GDA IP + Multicast VLAN ID", Categories.Telbezo, null) { }

        /// <summary>
        /// Lists Labels only; the LblType field is not part of this array.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { // TelbezoMulticastGroupListDaipVid
            IFieldDescriptor[] endFields = new IFieldDescriptor[ 1 ];
            endFields[ 0 ] = new TelbezoMulticastGroupListDaipVid_LabelsFieldDescriptor();
            return endFields;
        }
    }

    #region Labels Fields
    internal class TelbezoMulticastGroupListDaipVid_LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaipVid>, TelbezoMulticastGroupListDaipVid> {
        public TelbezoMulticastGroupListDaipVid_LabelsFieldDescriptor() : base("Labels", "Labels", "") { }
        /// <summary>
        /// No count descriptor is given, unlike the Interfaces list of TelbezoOnuCapabilities21,
        /// because UnpackClassifiedFields reads label entries until the stream ends rather than
        /// from a count byte.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<TelbezoMulticastDaipVid>(null, null, null, null);
        }
        public override BoundedList<TelbezoMulticastDaipVid> GetValue(TelbezoMulticastGroupListDaipVid parent) {
            return parent.Labels;
        }
        public override void SetValue(TelbezoMulticastGroupListDaipVid parent, BoundedList<TelbezoMulticastDaipVid> value) {
            // Goes through the Labels setter, which rejects null and lists whose bounds differ.
            parent.Labels = value;
        }
    }
    #endregion
}
