/*
 * Describes the TelbezoOnuChipsetIdParams structure to the message framework. The structure
 * descriptor lists four field descriptors, and each one reads or writes a single property on a
 * given parent object. This lets the framework get or set VendorId, ChipsetId, Revision and Date
 * by name through a common descriptor interface. Date is the only list field, and it also reports
 * list information.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Interfaces;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
    ///<summary>
    ///Parameters for TELBEZO "get ONU chipset ID" TLV
    ///</summary>
    internal class TelbezoOnuChipsetIdParamsDescriptor : StructureDescriptor<TelbezoOnuChipsetIdParams> {

       /// <summary>
       /// The name, display name and description passed here are what the host tool shows for this
       /// structure under the TELBEZO category.
       /// </summary>
       public TelbezoOnuChipsetIdParamsDescriptor() : base(
                        "TelbezoOnuChipsetIdParams",
                        "Telbezo ONU Chipset ID Params",
                        "Parameters for TELBEZO \"get ONU chipset ID\" TLV",
                        Categories.Telbezo) {}

       /// <summary>
       /// Returns new descriptor instances on each call, in the order VendorId, ChipsetId,
       /// Revision, Date.
       /// </summary>
       public override IEnumerable<IFieldDescriptor> GetFields() {
           return new IFieldDescriptor[] {
                new TelbezoOnuChipsetIdParams_VendorIdFieldDescriptor(),
                new TelbezoOnuChipsetIdParams_ChipsetIdFieldDescriptor(),
                new TelbezoOnuChipsetIdParams_RevisionFieldDescriptor(),
                new TelbezoOnuChipsetIdParams_DateFieldDescriptor()
           };
       }
    }

    ///<summary>
    ///Vendor ID (JDEC ID)
    ///</summary>
    internal class TelbezoOnuChipsetIdParams_VendorIdFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuChipsetIdParams> {

        public TelbezoOnuChipsetIdParams_VendorIdFieldDescriptor() : base(
                        "VendorId",
                        "Vendor ID",
                        "Vendor ID (JDEC ID)") {}

        /// <summary>
        /// Returns the parent's VendorId directly; a null parent throws NullReferenceException.
        /// </summary>
        public override UInt16 GetValue(TelbezoOnuChipsetIdParams parent) {
            return parent.VendorId;
        }

        /// <summary>
        /// Writes straight through the VendorId property of the parent, so any logic in that setter
        /// applies.
        /// </summary>
        public override void SetValue(TelbezoOnuChipsetIdParams parent, UInt16 value) {
            parent.VendorId = value;
        }
    }
    ///<summary>
    ///Chipset ID (part number)
    ///</summary>
    internal class TelbezoOnuChipsetIdParams_ChipsetIdFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuChipsetIdParams> {

        public TelbezoOnuChipsetIdParams_ChipsetIdFieldDescriptor() : base(
                        "ChipsetId",
                        "Chipset ID",
                        "Chipset ID (part number)") {}

        public override UInt16 GetValue(TelbezoOnuChipsetIdParams parent) {
            return parent.ChipsetId;
        }

        /// <summary>
        /// Same pattern as VendorId: a UInt16 passed straight to the parent's ChipsetId property.
        /// </summary>
        public override void SetValue(TelbezoOnuChipsetIdParams parent, UInt16 value) {
            parent.ChipsetId = value;
        }
    }
    ///<summary>
    ///Chip revision
    ///</summary>
    internal class TelbezoOnuChipsetIdParams_RevisionFieldDescriptor : FieldDescriptor<Byte, TelbezoOnuChipsetIdParams> {

        public TelbezoOnuChipsetIdParams_RevisionFieldDescriptor() : base(
                        "Revision",
                        "Revision",
                        "Chip revision") {}

        public override Byte GetValue(TelbezoOnuChipsetIdParams parent) {
            return parent.Revision;
        }

        /// <summary>
        /// Revision is a single Byte, so values run from 0 to 255.
        /// </summary>
        public override void SetValue(TelbezoOnuChipsetIdParams parent, Byte value) {
            parent.Revision = value;
        }
    }
    ///<summary>
    ///Chip manufacturing date (YY/MM/DD)
    ///</summary>
    internal class TelbezoOnuChipsetIdParams_DateFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TelbezoOnuChipsetIdParams> {

        public TelbezoOnuChipsetIdParams_DateFieldDescriptor() : base(
                        "Date",
                        "Date",
                        "Chip manufacturing date (YY/MM/DD)") {}

        /// <summary>
        /// Both arguments are 3, matching the three YY/MM/DD bytes named in the summary.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(3, 3);
        }

        public override BoundedList<Byte> GetValue(TelbezoOnuChipsetIdParams parent) {
            return parent.Date;
        }

        /// <summary>
        /// Assigns the list through the parent's Date property, so any checks that setter makes
        /// apply here too.
        /// </summary>
        public override void SetValue(TelbezoOnuChipsetIdParams parent, BoundedList<Byte> value) {
            parent.Date = value;
        }
    }
}
