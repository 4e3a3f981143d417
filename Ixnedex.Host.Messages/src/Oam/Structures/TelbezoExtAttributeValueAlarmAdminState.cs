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
    /// Describes the state of a particular alarm
    /// </summary>
    public class TelbezoExtAttributeValueAlarmAdminState : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueAlarmAdminState>
    {
        private TelbezoOnuAlarmID iD;
        private TelbezoEnabledState config;
        private byte widthCache;
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>( new byte[0] );

        public TelbezoExtAttributeValueAlarmAdminState()
        {
            iD = 0;
            config = 0;

            // Assigns the base field directly because the override below only validates and never
            // stores.
            base.Leaf = TelbezoLeafExtAttribute.AlarmAdminState;
        }

        public TelbezoExtAttributeValueAlarmAdminState( TelbezoOnuAlarmID iD, TelbezoEnabledState config ) : this()
        {
            ID = iD;
            Config = config;
        }
        /// <summary>
        /// getter for ID of field type attribute-enum via attribute extension
        /// </summary>
        public TelbezoOnuAlarmID ID
        {
            get { return iD; }
            set
            {
                if( value == this.ID )
                {
                    return;
                }
                iD = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "ID" ) );
            }
        }

        /// <summary>
        /// returns whether the optional field ID has data
        /// </summary>
        public bool HasID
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
        /// getter for Config of field type attribute-enum via attribute extension
        /// </summary>
        public TelbezoEnabledState Config
        {
            get { return config; }
            set
            {
                if( value == this.Config )
                {
                    return;
                }
                config = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Config" ) );
            }
        }

        /// <summary>
        /// returns whether the optional field Config has data
        /// </summary>
        public bool HasConfig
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
                if( this.widthCache >= 128 )
                {
                    return this.widthCache;
                }
                // Example: 2 bytes for ID plus 4 for Config with no unparsed bytes gives a width
                // of 6.
                int totalLength = this.unparsedBytes.Count;
                if( HasID )
                {
                    totalLength += 2; // Length for ID
                }
                if( HasConfig )
                {
                    totalLength += 4; // Length for Config
                }
                if( totalLength > 128 )
                {
                    throw new InvalidOperationException(
                        "Structure is invalid!  OAM containers cannot contain more than 128 bytes!" );
                }
                else if( totalLength == 128 )
                {
                    // The width byte has no room for 128, so that value travels as 0.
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
                // Any value other than AlarmAdminState throws; assigning that same value is
                // accepted and does nothing.
                if( value != TelbezoLeafExtAttribute.AlarmAdminState )
                {
                    throw new MessageFrameworkOperationException( "Classifier value cannot be changed from AlarmAdminState" );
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

        #region IEquatable<Ixnedex.Host.Messages.Oam.Structures.TelbezoExtAttributeValueAlarmAdminState> Members
        /// <summary>
        /// Implements the strongly-typed IEquatable interface.
        /// </summary>
        /// <param name="other">Other object.</param>
        /// <returns>
        /// Whether the specified object is equal.
        /// </returns>
        public bool Equals( TelbezoExtAttributeValueAlarmAdminState other )
        {
            if( other == null )
            { return false; }
            // Values and presence flags must both match.
            return base.Equals( other ) && ID.Equals( other.ID ) && HasID == other.HasID && Config.Equals( other.Config ) && HasConfig == other.HasConfig;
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
            if( other == null || !typeof( TelbezoExtAttributeValueAlarmAdminState ).IsAssignableFrom( other.GetType() ) )
                return false;
            return Equals( ( TelbezoExtAttributeValueAlarmAdminState )other );
        }
        #endregion

        /// <summary>
        /// Packs this structure into the stream using the supplied binary writer.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write to the stream using.</param>
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
            writer.Write( Width );

            if( HasID )
            {
                // The enums are cast to fixed wire sizes: 2 bytes for ID and 4 for Config,
                // matching the counts in Width.
                writer.Write( ( UInt16 )ID );
            }
            if( HasConfig )
            {
                writer.Write( ( UInt32 )Config );
            }
            foreach( byte unparsedByte in unparsedBytes )
            {
                writer.Write( unparsedByte );
            }
        }

        /// <summary>
        /// The cached width and unparsed bytes are copied, so the clone packs the same width.
        /// </summary>
        public TelbezoExtAttributeValueAlarmAdminState CloneSpecific()
        {
            TelbezoExtAttributeValueAlarmAdminState theClone = new TelbezoExtAttributeValueAlarmAdminState();
            theClone.ID = ID;
            theClone.Config = Config;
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
            total += 1; //Classifier's width

            if( HasID )
            {
                total += 2; // Length for ID
            }
            if( HasConfig )
            {
                total += 4; // Length for Config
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
                // Reads are limited to the declared width: 0 means 128 bytes, 128 or more means
                // none.
                reader = ( BinaryReader )Activator.CreateInstance( reader.GetType(),
                    new ConstrainedStream( reader.BaseStream, ( width == 0 ) ? 128 : ( ( width < 128 ) ? width : 0 ) ) );
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Width" );
            }
            // Set before the Has checks below, which depend on it.
            widthCache = width;

            try
            {
                if( HasID )
                {
                    ID = ( TelbezoOnuAlarmID )reader.ReadUInt16();
                }
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "ID" );
            }
            try
            {
                if( HasConfig )
                {
                    Config = ( TelbezoEnabledState )reader.ReadUInt32();
                }
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Config" );
            }
            // Leftover bytes inside the width limit are kept so a repack writes them back.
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
