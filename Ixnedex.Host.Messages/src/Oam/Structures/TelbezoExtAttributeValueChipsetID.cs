using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Chipset identity attribute: a width byte followed by vendor, model, revision and a fixed
    /// three-byte design date, plus any trailing bytes kept as unparsed.
    /// </summary>
    public class TelbezoExtAttributeValueChipsetID : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueChipsetID>
    {
        private UInt16 vendorId;
        private UInt16 chipModel;
        private byte revision;
        private BoundedList<byte> designDate;
        private byte widthCache;
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>( new byte[0] );

        public TelbezoExtAttributeValueChipsetID()
        {
            vendorId = 0;
            chipModel = 0;
            revision = 0;
            // The list is fixed at exactly three entries, so the design date always occupies three
            // bytes when packed.
            designDate = new BoundedList<byte>(3, 3);

            // Writes the base field directly because the overriding Leaf setter here only
            // validates and never stores.
            base.Leaf = TelbezoLeafExtAttribute.ChipsetID;
        }

        public TelbezoExtAttributeValueChipsetID( UInt16 vendorId, UInt16 chipModel, byte revision,
            IList<byte> designDate ) : this()
        {
            VendorId = vendorId;
            ChipModel = chipModel;
            Revision = revision;
            // SetEntries is bounded by the three-entry limit of the list built in the constructor
            // above.
            DesignDate.SetEntries( designDate );
        }
        /// <summary>
        /// getter for VendorId of field type reserved-field
        /// </summary>
        public UInt16 VendorId
        {
            get { return vendorId; }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing when nothing changed.
                if( value == this.VendorId )
                {
                    return;
                }
                vendorId = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "VendorId" ) );
            }
        }

        /// <summary>
        /// returns whether the optional field VendorId has data
        /// </summary>
        public bool HasVendorId
        {
            get
            {
                // Auto-computed types
                if( widthCache >= 128 )
                { return false; }
                return true;

            }
        }
        /// <summary>
        /// getter for ChipModel of field type reserved-field
        /// </summary>
        public UInt16 ChipModel
        {
            get { return chipModel; }
            set
            {
                if( value == this.ChipModel )
                {
                    return;
                }
                chipModel = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "ChipModel" ) );
            }
        }

        /// <summary>
        /// returns whether the optional field ChipModel has data
        /// </summary>
        public bool HasChipModel
        {
            get
            {
                // Auto-computed types
                if( widthCache >= 128 )
                { return false; }
                return true;

            }
        }
        /// <summary>
        /// getter for Revision of field type reserved-field
        /// </summary>
        public byte Revision
        {
            get { return revision; }
            set
            {
                if( value == this.Revision )
                {
                    return;
                }
                revision = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Revision" ) );
            }
        }

        /// <summary>
        /// returns whether the optional field Revision has data
        /// </summary>
        public bool HasRevision
        {
            get
            {
                // Auto-computed types
                if( widthCache >= 128 )
                { return false; }
                return true;

            }
        }
        /// <summary>
        /// getter for DesignDate of field type list
        /// </summary>
        public BoundedList<byte> DesignDate
        {
            get { return designDate; }
            set
            {
                // Same-instance assignment is a no-op and raises no change event.
                if( value == this.DesignDate )
                {
                    return;
                }
                if( value == null )
                {
                    throw new ArgumentNullException();
                }
                // Replacement lists must keep the same three-entry bounds, otherwise the fixed
                // three bytes counted in Width and the byte length would no longer match what Pack
                // writes.
                if( value.MinimumEntries != designDate.MinimumEntries ||
                    value.MaximumEntries != designDate.MaximumEntries )
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }
                designDate = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "DesignDate" ) );
            }
        }

        /// <summary>
        /// returns whether the optional field DesignDate has data
        /// </summary>
        public bool HasDesignDate
        {
            get
            {
                // Auto-computed types
                if( widthCache >= 128 )
                { return false; }
                return true;

            }
        }
        /// <summary>
        /// getter for Width of field type length
        /// </summary>
        public byte Width
        {
            get
            {
                // A cached width of 128 or more is echoed back unchanged so a received value
                // survives a repack.
                if( this.widthCache >= 128 )
                {
                    return this.widthCache;
                }
                // Counts payload bytes after the width byte. Example: 0 unparsed + 2 + 2 + 1 + 3
                // gives a width of 8.
                int totalLength = this.unparsedBytes.Count;
                if( HasVendorId )
                {
                    totalLength += 2; // Length for VendorId
                }
                if( HasChipModel )
                {
                    totalLength += 2; // Length for ChipModel
                }
                if( HasRevision )
                {
                    totalLength += 1; // Length for Revision
                }
                if( HasDesignDate )
                {
                    totalLength += 3;
                }
                // The width byte can describe at most 128 payload bytes.
                if( totalLength > 128 )
                {
                    throw new InvalidOperationException(
                        "Structure is invalid!  OAM containers cannot contain more than 128 bytes!" );
                }
                else if( totalLength == 128 )
                {
                    // So 128 goes on the wire as 0, and unpacking maps 0 back to 128.
                    totalLength = 0; // A width of 128 is encoded as 0
                }
                return ( byte )totalLength;
            }
            set
            {
                widthCache = value;
            }
        }

        /// <summary>
        /// Enables read/write access to Leaf
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Setting the same value is accepted silently; any other value throws, so one
                // instance always stays a chipset ID.
                if( value != TelbezoLeafExtAttribute.ChipsetID )
                {
                    throw new MessageFrameworkOperationException( "Classifier value cannot be changed from ChipsetID" );
                }
            }
        }

        /// <summary>
        /// Returns the collection of currently unparsed bytes.  These unparsed
        /// bytes will be written whenever the structure is packed.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #region IEquatable<Ixnedex.Host.Messages.Oam.Structures.TelbezoExtAttributeValueChipsetID> Members
        /// <summary>
        /// Implements the strongly-typed IEquatable interface.
        /// </summary>
        /// <param name="other">Other object.</param>
        /// <returns>
        /// Whether the specified object is equal.
        /// </returns>
        public bool Equals( TelbezoExtAttributeValueChipsetID other )
        {
            if( other == null )
            { return false; }
            // Base equality is checked first; each field must match in both value and presence.
            if( base.Equals( other ) )
            {
                if( this.VendorId.Equals( other.VendorId ) && HasVendorId == other.HasVendorId )
                {
                    if( this.ChipModel.Equals( other.ChipModel ) && HasChipModel == other.HasChipModel )
                    {
                        if( this.Revision.Equals( other.Revision ) && HasRevision == other.HasRevision )
                        {
                            if( this.DesignDate.EntriesEqual( other.DesignDate ) && HasDesignDate == other.HasDesignDate )
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region IEquatable<Ixnedex.Host.Messages.Oam.Structures.TelbezoExtAttributeValueBase> Members
        /// <summary>
        /// Implements the weakly-typed IEquatable interface.
        /// </summary>
        /// <param name="other">Other object.</param>
        /// <returns>
        /// Whether the specified object is equal.
        /// </returns>
        public override bool Equals( TelbezoExtAttributeValueBase other )
        {
            // Subclasses of this type are accepted before the cast.
            if( other == null || !typeof( TelbezoExtAttributeValueChipsetID ).IsAssignableFrom( other.GetType() ) )
                return false;
            return Equals( ( TelbezoExtAttributeValueChipsetID )other );
        }
        #endregion

        /// <summary>
        /// Packs this structure into the stream using the supplied binary writer.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write to the stream using.</param>
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
            // The width byte goes right after the base fields and before the fields it measures.
            writer.Write( Width );

            if( HasVendorId )
            {
                writer.Write( VendorId );
            }
            if( HasChipModel )
            {
                writer.Write( ChipModel );
            }
            if( HasRevision )
            {
                writer.Write( Revision );
            }
            if( HasDesignDate )
            {
                for( int i = 0; i < this.DesignDate.Count; i++ )
                {
                    writer.Write( this.DesignDate[i] );
                }
            }
            foreach( byte unparsedByte in unparsedBytes )
            {
                writer.Write( unparsedByte );
            }
        }

        /// <summary>
        /// Copies the fields, the cached width and the unparsed bytes, so a clone packs the same
        /// as the source.
        /// </summary>
        public TelbezoExtAttributeValueChipsetID CloneSpecific()
        {
            TelbezoExtAttributeValueChipsetID theClone = new TelbezoExtAttributeValueChipsetID();
            theClone.VendorId = VendorId;
            theClone.ChipModel = ChipModel;
            theClone.Revision = Revision;
            theClone.DesignDate = DesignDate.Clone();
            theClone.widthCache = widthCache;
            theClone.unparsedBytes = unparsedBytes;
            return theClone;
        }

        /// <summary>
        /// Returns the total size of this structure in bytes once packed.
        /// </summary>
        /// <returns>
        /// Number of bytes in this structure once packed.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            int total = 0;
            total += unparsedBytes.Count;
            // One byte for the width itself on top of the payload counted by Width.
            total += 1; //Classifier's width

            if( HasVendorId )
            {
                total += 2; // Length for VendorId
            }
            if( HasChipModel )
            {
                total += 2; // Length for ChipModel
            }
            if( HasRevision )
            {
                total += 1; // Length for Revision
            }
            if( HasDesignDate )
            {
                total += 3;
            }
            return total;
        }

        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
            // Set up a wrapper around the stream to limit
            // this BinaryReader's read size to the lengthed contents
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // The reader is rebuilt around a ConstrainedStream so field reads cannot run past
                // the declared width. Width 0 allows 128 bytes, widths 1 to 127 allow that many,
                // and 128 or more allow none. The reader is created with Activator so a subclass
                // of BinaryReader keeps its own type.
                reader = ( BinaryReader )Activator.CreateInstance( reader.GetType(),
                    new ConstrainedStream( reader.BaseStream, ( width == 0 ) ? 128 : ( ( width < 128 ) ? width : 0 ) ) );
            }
            catch( Exception )
            {
                // Any failure, short stream included, is reported under the name of the field
                // being read.
                throw new MessageUnpackException( "Width" );
            }
            // Stored before the fields are read because the Has checks below depend on it.
            widthCache = width;

            try
            {
                if( HasVendorId )
                {
                    VendorId = reader.ReadUInt16();
                }
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "VendorId" );
            }
            try
            {
                if( HasChipModel )
                {
                    ChipModel = reader.ReadUInt16();
                }
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "ChipModel" );
            }
            try
            {
                if( HasRevision )
                {
                    Revision = reader.ReadByte();
                }
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Revision" );
            }
            try
            {
                if( HasDesignDate )
                {
                    // Fills the existing three slots in place instead of replacing the list.
                    for( int i = 0; i < this.DesignDate.Count; i++ )
                    {
                        this.DesignDate[i] = reader.ReadByte();
                    }
                }
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "DesignDate" );
            }
            // Whatever is left inside the width limit is kept and added back to the width when
            // packing.
            unparsedBytes = new ReadOnlyCollection<byte>( reader.ReadBytes( ( int )( reader.BaseStream.Length - reader.BaseStream.Position ) ) );
        }

        /// <summary>
        /// Returns a copy of this structure
        /// </summary>
        /// <returns>A deep copy of this structure</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
