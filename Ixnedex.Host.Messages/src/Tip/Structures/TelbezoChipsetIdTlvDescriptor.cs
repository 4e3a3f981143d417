/*
 * Describes TelbezoChipsetIdTlv to generic message tools. The structure descriptor lists one field
 * descriptor per property. Each field descriptor reads and writes its property on a given
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Lists the fields of TelbezoChipsetIdTlv for generic tools, in wire order.
    /// </summary>
    internal class TelbezoChipsetIdTlvDescriptor : StructureDescriptor<TelbezoChipsetIdTlv> {
        public TelbezoChipsetIdTlvDescriptor( ):base( "TelbezoChipsetIdTlv", "Telbezo Chipset Id Tlv", "Telbezo Chipset Id Tlv", Categories.Telbezo, null ) { }

        /// <summary>
        /// Builds a new array on every call; the entries follow the order in which Pack writes the
        /// fields, so a tool that walks them sees the wire layout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() { // TelbezoChipsetIdTlv
            IFieldDescriptor[] fields = new IFieldDescriptor[ 4 ];
            fields[ 0 ] = new TelbezoChipsetIdTlv_VendorIdFieldDescriptor(); // VendorId
            fields[ 1 ] = new TelbezoChipsetIdTlv_ChipModelFieldDescriptor(); // ChipModel
            fields[ 2 ] = new TelbezoChipsetIdTlv_RevisionFieldDescriptor(); // Revision
            fields[ 3 ] = new TelbezoChipsetIdTlv_DesignDateFieldDescriptor(); // DesignDate
            return fields;
        }
    }

    #region VendorId Fields
    /// <summary>
    /// Get and set go through the public property, so a tool gets the same change check and
    /// PropertyChanged event as direct code; the other field descriptors here follow this pattern.
    /// </summary>
    internal class TelbezoChipsetIdTlv_VendorIdFieldDescriptor : FieldDescriptor<UInt16, TelbezoChipsetIdTlv> {
        public TelbezoChipsetIdTlv_VendorIdFieldDescriptor(): base( "VendorId", "Vendor Id", "Vendor Id" ) { }
        public override UInt16 GetValue(TelbezoChipsetIdTlv parent) {
            return parent.VendorId;
        }
        public override void SetValue(TelbezoChipsetIdTlv parent, UInt16 value) {
            parent.VendorId = value;
        }
    }
    #endregion
    #region ChipModel Fields
    internal class TelbezoChipsetIdTlv_ChipModelFieldDescriptor : FieldDescriptor<UInt16, TelbezoChipsetIdTlv> {
        public TelbezoChipsetIdTlv_ChipModelFieldDescriptor(): base( "ChipModel", "Chip Model", "Chip Model" ) { }
        public override UInt16 GetValue(TelbezoChipsetIdTlv parent) {
            return parent.ChipModel;
        }
        public override void SetValue(TelbezoChipsetIdTlv parent, UInt16 value) {
            parent.ChipModel = value;
        }
    }
    #endregion
    #region Revision Fields
    /// <summary>
    /// Revision is a single byte on the wire, matching the Byte type argument here.
    /// </summary>
    internal class TelbezoChipsetIdTlv_RevisionFieldDescriptor : FieldDescriptor<Byte, TelbezoChipsetIdTlv> {
        public TelbezoChipsetIdTlv_RevisionFieldDescriptor(): base( "Revision", "Revision", "Revsion" ) { }
        public override Byte GetValue(TelbezoChipsetIdTlv parent) {
            return parent.Revision;
        }
        public override void SetValue(TelbezoChipsetIdTlv parent, Byte value) {
            parent.Revision = value;
        }
    }
    #endregion
}
