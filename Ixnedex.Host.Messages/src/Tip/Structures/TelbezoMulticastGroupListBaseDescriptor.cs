/*
 * Describes TelbezoMulticastGroupListBase as a classified structure. LblType is the classifier
 * field shared by every variant, and GetSubStructures pairs each concrete list type with the label
 * value that selects it. The LblType field descriptor reads and writes the label through the
 * parent's property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TelbezoMulticastGroupListBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastGroupListBase, TelbezoMulticastLabelType> {
        /// <summary>
        /// The classifier descriptor passed to the base is a separate instance from the one
        /// GetCommonFields returns, but both read the same LblType property.
        /// </summary>
        public TelbezoMulticastGroupListBaseDescriptor() : base("TelbezoMulticastGroupListBase", "Telbezo Multicast Group List Base", "Base class for holding lists of similar multicast labels", Categories.Telbezo, null, new TelbezoMulticastGroupListBase_LblTypeFieldDescriptor()) { }
        public override IEnumerable<IFieldDescriptor> GetCommonFields() { // TelbezoMulticastGroupListBase
            IFieldDescriptor[] fields = new IFieldDescriptor[ 1 ];
            fields[ 0 ] = new TelbezoMulticastGroupListBase_LblTypeFieldDescriptor(); // LblType
            return fields;
        }
        /// <summary>
        /// Five entries: the first, TelbezoMulticastGroupListUnknown, is registered with no label
        /// value, while each of the other four carries one TelbezoMulticastLabelType value. A new
        /// list type needs an entry here and a larger array.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastLabelType>> GetSubStructures() {
            SubStructureDescriptor<TelbezoMulticastLabelType>[] subStructures = new SubStructureDescriptor<TelbezoMulticastLabelType>[ 5 ];
            subStructures[ 0 ] = new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListUnknown));
            subStructures[ 1 ] = new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDa), TelbezoMulticastLabelType.IdDa);
            subStructures[ 2 ] = new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaVid), TelbezoMulticastLabelType.IdDaVid);
            subStructures[ 3 ] = new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaSa), TelbezoMulticastLabelType.IdDaSa);
            subStructures[ 4 ] = new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaipVid), TelbezoMulticastLabelType.IdDaipVid);
            return subStructures;
        }
    }

    #region LblType Fields
    internal class TelbezoMulticastGroupListBase_LblTypeFieldDescriptor : FieldDescriptor<TelbezoMulticastLabelType, TelbezoMulticastGroupListBase> {
        public TelbezoMulticastGroupListBase_LblTypeFieldDescriptor() : base("LblType", "Lbl Type", "The type of this multicast labels") { }
        /// <summary>
        /// Returns the label the instance holds, for example IdDaipVid for a
        /// TelbezoMulticastGroupListDaipVid, whose constructor sets it.
        /// </summary>
        public override TelbezoMulticastLabelType GetValue(TelbezoMulticastGroupListBase parent) {
            return parent.LblType;
        }
        public override void SetValue(TelbezoMulticastGroupListBase parent, TelbezoMulticastLabelType value) {
            // On a concrete subclass such as TelbezoMulticastGroupListDaipVid, a different label type
            // throws rather than converting the object.
            parent.LblType = value;
        }
    }
    #endregion
}
