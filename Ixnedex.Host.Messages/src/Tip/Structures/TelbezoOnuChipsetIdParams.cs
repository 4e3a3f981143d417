/*
 * Holds the four values returned for a TELBEZO get-ONU-chipset-ID TLV and converts them to and
 * from an 8-byte binary form: vendor ID (2 bytes), chipset ID (2), revision (1) and a 3-byte date.
 * Pack and Unpack walk the fields in the same order, and GetByteLength adds up the same sizes, so
 * all three must change together. The Date list is fixed at exactly three entries at construction,
 * and its setter refuses lists with other bounds, which keeps the byte length constant. The
 * descriptor classes expose each property by name, label and description to the message framework,
 * reading and writing through the public properties so change notifications still fire.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Parameters for TELBEZO "get ONU chipset ID" TLV
    /// </summary>
    public class TelbezoOnuChipsetIdParams : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuChipsetIdParams>
    {
        private ushort vendorId;
        private ushort chipsetId;
        private byte revision;
        /// <summary>
        /// Bounded to exactly three bytes, which the Date summary gives as year, month and day.
        /// </summary>
        private BoundedList<byte> date;

        public TelbezoOnuChipsetIdParams()
        {
            vendorId = 0;
            chipsetId = 0;
            revision = 0;
            date = new BoundedList<byte>(3, 3);
        }

        /// <summary>
        /// Date is filled through SetEntries on the list the default constructor created rather
        /// than replaced, so it keeps its 3..3 bounds.
        /// </summary>
        public TelbezoOnuChipsetIdParams(ushort vendorId, ushort chipsetId, byte revision, IList<byte> date)
            : this()
        {
            VendorId = vendorId;
            ChipsetId = chipsetId;
            Revision = revision;
            Date.SetEntries(date);
        }

        /// <summary>
        /// Vendor ID (JDEC ID)
        /// </summary>
        public ushort VendorId
        {
            get
            {
                return vendorId;
            }
            set
            {
                // Returning early on an unchanged value means PropertyChanged fires only on a real
                // change; ChipsetId and Revision follow the same pattern.
                if (value == VendorId) { return; }
                vendorId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorId"));
            }
        }

        /// <summary>
        /// Chipset ID (part number)
        /// </summary>
        public ushort ChipsetId
        {
            get
            {
                return chipsetId;
            }
            set
            {
                if (value == ChipsetId) { return; }
                chipsetId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ChipsetId"));
            }
        }

        /// <summary>
        /// Chip revision
        /// </summary>
        public byte Revision
        {
            get
            {
                return revision;
            }
            set
            {
                if (value == Revision) { return; }
                revision = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Revision"));
            }
        }

        /// <summary>
        /// Chip manufacturing date (YY/MM/DD)
        /// </summary>
        public BoundedList<byte> Date
        {
            get
            {
                return date;
            }
            set
            {
                // This is a reference check: assigning the same list object does nothing, while a
                // different list holding equal bytes still replaces it and raises PropertyChanged.
                if (value == date) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Requiring the same bounds as the current list keeps Date at three entries, which
                // GetByteLength and the fixed wire size rely on; a list bounded 0..3, for example,
                // throws ArgumentException even if it holds three bytes.
                if (value.MinimumEntries != date.MinimumEntries || value.MaximumEntries != date.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                date = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Date"));
            }
        }

        public bool Equals(TelbezoOnuChipsetIdParams other)
        {
            if (other == null) { return false; }
            // Date is compared by its entries rather than by reference, so two instances with
            // separate lists holding the same three bytes are equal.
            return (
                this.VendorId.Equals(other.VendorId) &&
                this.ChipsetId.Equals(other.ChipsetId) &&
                this.Revision.Equals(other.Revision) &&
                this.Date.EntriesEqual(other.Date)
               );
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a ushort little-endian, so a VendorId of 0x1234 goes out as 0x34
            // then 0x12; Unpack's ReadUInt16 reads it back the same way.
            writer.Write(VendorId);
            writer.Write(ChipsetId);
            writer.Write(Revision);
            // Writes as many bytes as Date holds, which the bounds enforced above keep at three.
            for (int i = 0; i < Date.Count; i++)
            {
                writer.Write(Date[i]);
            }
        }

        public TelbezoOnuChipsetIdParams Clone()
        {
            TelbezoOnuChipsetIdParams copy = new TelbezoOnuChipsetIdParams();
            copy.VendorId = this.VendorId;
            copy.ChipsetId = this.ChipsetId;
            copy.Revision = this.Revision;
            // Date.Clone gives the copy a list of its own, so changing one instance's date does
            // not change the other's.
            copy.Date = this.Date.Clone();
            return copy;
        }

        public int GetByteLength()
        {
            // The total is 2 + 2 + 1 + 3 = 8 bytes; the Date part is a literal 3 that matches the
            // list bounds.
            int length = 0;
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(byte);
            length += 3;
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short or failing stream raises
            // MessageUnpackException naming the first field that could not be read. Values are
            // assigned through the properties, so PropertyChanged fires for each field whose value
            // changes.
            try { VendorId = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("VendorId"); }

            try { ChipsetId = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ChipsetId"); }

            try { Revision = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Revision"); }

            // Date bytes are written into the existing list slots, so the number of bytes read is
            // the list's current count of three; a failure at any of the three reports "Date".
            try
            {
                for (int i = 0; i < Date.Count; i++)
                {
                    Date[i] = reader.ReadByte();
                }
            }
            catch (Exception) { throw new MessageUnpackException("Date"); }
        }

        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }
    }

    /// <summary>
    ///Structure descriptor for TelbezoOnuChipsetIdParams.
    /// </summary>
    /// <exclude/>
    internal class TelbezoOnuChipsetIdParamsDescriptor : StructureDescriptor<TelbezoOnuChipsetIdParams>
    {
        public TelbezoOnuChipsetIdParamsDescriptor() : base("TelbezoOnuChipsetIdParams", "Telbezo ONU Chipset ID Params", "Parameters for TELBEZO \"get ONU chipset ID\" TLV", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// The fields are listed in the same order that Pack writes them and Unpack reads them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[4]{
new TelbezoOnuChipsetIdParams_VendorIdFieldDescriptor(),
new TelbezoOnuChipsetIdParams_ChipsetIdFieldDescriptor(),
new TelbezoOnuChipsetIdParams_RevisionFieldDescriptor(),
new TelbezoOnuChipsetIdParams_DateFieldDescriptor()
};
        }

    }


    /// <summary>
    ///Field Descriptor for TelbezoOnuChipsetIdParams_VendorId
    /// </summary>
    internal class TelbezoOnuChipsetIdParams_VendorIdFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuChipsetIdParams>
    {
        public TelbezoOnuChipsetIdParams_VendorIdFieldDescriptor() : base("VendorId", "Vendor ID", "Vendor ID (JDEC ID)")
        {

        }

        public override ushort GetValue(TelbezoOnuChipsetIdParams parent)
        {
            return parent.VendorId;
        }

        /// <summary>
        /// Setting through the property keeps its unchanged-value check and its change
        /// notification.
        /// </summary>
        public override void SetValue(TelbezoOnuChipsetIdParams parent, ushort value)
        { parent.VendorId = value; }
    }

    /// <summary>
    ///Field Descriptor for TelbezoOnuChipsetIdParams_ChipsetId
    /// </summary>
    internal class TelbezoOnuChipsetIdParams_ChipsetIdFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuChipsetIdParams>
    {
        public TelbezoOnuChipsetIdParams_ChipsetIdFieldDescriptor() : base("ChipsetId", "Chipset ID", "Chipset ID (part number)")
        {

        }

        public override ushort GetValue(TelbezoOnuChipsetIdParams parent)
        {
            return parent.ChipsetId;
        }

        public override void SetValue(TelbezoOnuChipsetIdParams parent, ushort value)
        { parent.ChipsetId = value; }
    }

    /// <summary>
    ///Field Descriptor for TelbezoOnuChipsetIdParams_Revision
    /// </summary>
    internal class TelbezoOnuChipsetIdParams_RevisionFieldDescriptor : FieldDescriptor<byte, TelbezoOnuChipsetIdParams>
    {
        public TelbezoOnuChipsetIdParams_RevisionFieldDescriptor() : base("Revision", "Revision", "Chip revision")
        {

        }

        public override byte GetValue(TelbezoOnuChipsetIdParams parent)
        {
            return parent.Revision;
        }

        public override void SetValue(TelbezoOnuChipsetIdParams parent, byte value)
        { parent.Revision = value; }
    }

    /// <summary>
    ///Field Descriptor for TelbezoOnuChipsetIdParams_Date
    /// </summary>
    internal class TelbezoOnuChipsetIdParams_DateFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuChipsetIdParams>
    {
        public TelbezoOnuChipsetIdParams_DateFieldDescriptor() : base("Date", "Date", "Chip manufacturing date (YY/MM/DD)")
        {

        }

        /// <summary>
        /// Reports Date as a list of exactly three byte entries, the same 3..3 bounds that the
        /// constructor sets.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(3, 3, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuChipsetIdParams parent)
        {
            return parent.Date;
        }

        public override void SetValue(TelbezoOnuChipsetIdParams parent, BoundedList<byte> value)
        { parent.Date = value; }
    }


}
