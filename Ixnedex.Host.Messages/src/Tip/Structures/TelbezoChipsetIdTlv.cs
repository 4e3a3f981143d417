/*
 * Holds the four fields of a TELBEZO 2.1 ONU chipset ID TLV and moves them to and from a binary
 * stream as a fixed eight-byte block. Pack writes VendorId, ChipModel, Revision and the DesignDate
 * bytes in that order, Unpack reads them back in the same order, and GetByteLength gives the size,
 * so the three must change together. Each property setter raises PropertyChanged only when the
 * value actually differs. Unpack and Clone assign through those setters, so listeners see their
 * changes too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// TELBEZO 2.1 ONU Chipset ID TLV 
    /// </summary>
    public class TelbezoChipsetIdTlv : PackableNotifyBase, ICustomType, IEquatable<TelbezoChipsetIdTlv>, ICloneable
    {
        #region Field Storage
        /// <summary>
        /// The default constructor writes these directly, so building an instance raises no
        /// PropertyChanged; all other code here goes through the properties.
        /// </summary>
        private UInt16 vendorId;
        private UInt16 chipModel;
        private Byte revision;
        private BoundedList<Byte> designDate;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor initializing all values to their defaults.
        /// </summary>
        public TelbezoChipsetIdTlv()
        {
            vendorId = 0;
            chipModel = 0;
            revision = 0;
            // Built with 3, 3 for the three date bytes that GetByteLength counts; the DesignDate
            // setter later accepts only a list whose MinimumEntries and MaximumEntries match this
            // one's.
            designDate = new BoundedList<Byte>( 3, 3 );
        }
        /// <summary>
        /// Constructor that sets all values.
        /// </summary>
        public TelbezoChipsetIdTlv(UInt16 vendorId, UInt16 chipModel, Byte revision, IList<Byte> designDate)
            : this()
        {
            VendorId = vendorId;
            ChipModel = chipModel;
            Revision = revision;
            // SetEntries fills the list created by this(), so the bounds it was made with stay in
            // place instead of being replaced by the caller's list.
            DesignDate.SetEntries(designDate);
        }
        #endregion

        [Description( "Vendor Id" )]
        public UInt16 VendorId
        {
            get { return vendorId; }
            set
            {
                // Returning early on an unchanged value means no PropertyChanged is raised;
                // setting VendorId to 5 twice notifies only once, and the other setters here work
                // the same way.
                if( value == VendorId ) { return; }
                vendorId = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "VendorId" ) );
            }
        }
        [Description( "Chip Model" )]
        public UInt16 ChipModel
        {
            get { return chipModel; }
            set
            {
                if( value == ChipModel ) { return; }
                chipModel = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "ChipModel" ) );
            }
        }
        [Description( "Revsion" )]
        public Byte Revision
        {
            get { return revision; }
            set
            {
                if( value == Revision ) { return; }
                revision = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Revision" ) );
            }
        }
        [Description( "" )]
        public BoundedList<Byte> DesignDate
        {
            get { return designDate; }
            set
            {
                // Reference comparison, so assigning the same list instance does nothing; null is
                // rejected, and so is a list with other bounds, so the bounds fixed in the
                // constructor carry over to any replacement.
                if( value == DesignDate ) { return; }
                if( null == value ) { throw new ArgumentNullException(); }
                if( value.MinimumEntries != designDate.MinimumEntries || value.MaximumEntries != designDate.MaximumEntries ) { throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" ); }
                designDate = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "DesignDate" ) );
            }
        }

        #region Equals
        /// <summary>
        /// Property by property comparison to another TelbezoChipsetIdTlv
        /// </summary>
        public Boolean Equals(TelbezoChipsetIdTlv other)
        {
            // Scalars compare by value and DesignDate entry by entry, so two instances holding
            // separate lists with equal bytes are equal; a null argument gives false.
            if( null == other ) { return false; }
            return ( true
                && VendorId.Equals(other.VendorId)
                && ChipModel.Equals(other.ChipModel)
                && Revision.Equals(other.Revision)
                && DesignDate.EntriesEqual(other.DesignDate)
            );
        }
        #endregion

        #region Pack
        /// <summary>
        /// Packs all of the atomic values in the object so that they can be sent across a socket.
        /// </summary>
        override public void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes multi-byte values little-endian, so a VendorId of 0x1234 goes
            // out as 0x34 then 0x12; the UInt16 fields take two bytes each and Revision takes one.
            writer.Write(VendorId);
            writer.Write(ChipModel);
            writer.Write(Revision);
            // One byte per DesignDate entry with no length prefix, so the reader must already know
            // how many to expect.
            for (Int32 i0 = 0; i0 < DesignDate.Count; i0++) {
                writer.Write(DesignDate[i0]);
            }
        }
        #endregion

        #region Cloning
        public TelbezoChipsetIdTlv Clone()
        {
            // Values are copied through the setters; the DesignDate.Clone() result passes the
            // setter's bound check against the fresh instance's list.
            TelbezoChipsetIdTlv clone = new TelbezoChipsetIdTlv();
            clone.VendorId = VendorId;
            clone.ChipModel = ChipModel;
            clone.Revision = Revision;
            clone.DesignDate = DesignDate.Clone();
            return clone;
        }
        /// <summary>
        /// Gets the number of bytes packing this message will take.
        /// </summary>
        public Int32 GetByteLength()
        {
            // A fixed sum, 2 + 2 + 1 + 3 = 8 bytes, that does not depend on the instance's
            // contents; it must be kept in step with Pack.
            Int32 length = 0;
            length += 2; // VendorId
            length += 2; // ChipModel
            length += 1; // Revision
            length += 3; // DesignDate
            return length;
        }
        /// <summary>
        /// Unpacks all of the atomic values in the object so that they can be sent across a 
        /// socket, creating a new object instance of the passed type.
        /// </summary>
        override public void Unpack(BinaryReader reader)
        {
            // Each field has its own try block, so a failure such as the stream ending early is
            // rethrown as a MessageUnpackException naming that field; the original exception is
            // not passed on, and fields read before the failure keep their new values.
            try {
                VendorId = (UInt16)reader.ReadUInt16(); // VendorId
            }
            catch {
                throw new MessageUnpackException("VendorId");
            }
            try {
                ChipModel = (UInt16)reader.ReadUInt16(); // ChipModel
            }
            catch {
                throw new MessageUnpackException("ChipModel");
            }
            try {
                Revision = (Byte)reader.ReadByte(); // Revision
            }
            catch {
                throw new MessageUnpackException("Revision");
            }
            try {
                // Reads one byte for each existing DesignDate entry and overwrites it in place, so
                // the list's current size decides how many bytes are consumed.
                for (Int32 i0 = 0; i0 < DesignDate.Count; i0++) {
                    DesignDate[i0] = reader.ReadByte();
                }
            }
            catch {
                throw new MessageUnpackException("DesignDate");
            }
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Explicit ICloneable implementation, so non-generic callers get the same typed copy as
        /// Clone().
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
