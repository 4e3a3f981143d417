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
    /// Base for action values: a two-byte leaf and a width byte, followed by fields specific to
    /// each leaf.
    /// </summary>
    public abstract class TelbezoExtActionValueBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoExtActionValueBase>
    {
        private TelbezoLeafExtAction leaf;

        /// <summary>
        /// Protected so StaticUnpack can set it on the subclass it creates.
        /// </summary>
        protected byte widthCache;
        protected abstract void UnpackClassifiedFields( BinaryReader reader );
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>( new byte[0] );

        public TelbezoExtActionValueBase()
        {
            leaf = 0;
        }

        /// <summary>
        /// Enables read/write access to Leaf
        /// </summary>
        public virtual TelbezoLeafExtAction Leaf
        {
            get { return leaf; }
            set
            {
                if( value == this.Leaf )
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Leaf" ) );
            }
        }

        /// <summary>
        /// Enables read access to Width.  Note that the Width will be computed automatically likely
        /// based upon the number of bytes in the object and any variable length
        /// fields that need to be packed.  Note that when writing the value of
        /// this field, the value will be handled for you.  As such, the databound
        /// controls will never have a need to write to this value.
        /// </summary>
        public byte Width
        {
            get
            {
                // A received width of 128 or more is returned as is instead of being recomputed.
                if( this.widthCache >= 128 )
                {
                    return this.widthCache;
                }
                int totalLength = this.unparsedBytes.Count;

                // Both unparsed bytes and GetSpecificByteLength are added here, so the subclass
                // total must not count the unparsed bytes again.
                totalLength += GetSpecificByteLength();
                if( totalLength > 128 )
                {
                    throw new InvalidOperationException(
                        "Structure is invalid!  OAM containers cannot contain more than 128 bytes!" );
                }
                else if( totalLength == 128 )
                {
                    // 128 does not fit the width byte, so it is sent as 0.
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
        /// Returns the collection of currently unparsed bytes.  These unparsed
        /// bytes will be written whenever the structure is packed.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #region IEquatable<Ixnedex.Host.Messages.Oam.Structures.TelbezoExtActionValueBase> Members
        /// <summary>
        /// Implements the strongly-typed IEquatable interface.
        /// </summary>
        /// <param name="other">Other object.</param>
        /// <returns>
        /// Whether the specified object is equal.
        /// </returns>
        public virtual bool Equals( TelbezoExtActionValueBase other )
        {
            if( other == null )
            { return false; }
            // Only the leaf is compared at this level; subclasses override this method to compare
            // their own fields.
            return Leaf.Equals( other.Leaf );
        }
        #endregion


        /// <summary>
        /// Packs this structure into the stream using the supplied binary writer.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write to the stream using.</param>
        public override void Pack( BinaryWriter writer )
        {
            // Leaf goes out as two bytes and width as one; subclasses write their fields after
            // these.
            writer.Write( ( UInt16 )this.Leaf );
            writer.Write( Width );
        }

        /// <summary>
        /// Unpacks this structure from the byte array representation
        /// using the supplied reader.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from the stream using.</param>
        public override void Unpack( BinaryReader reader )
        {
            // The reader is passed by ref so the subclass reads through the width-limited reader.
            UnpackCommonFields( ref reader );
            this.UnpackClassifiedFields( reader );
        }

        protected void UnpackCommonFields( ref BinaryReader reader )
        {
            try
            {
                Leaf = ( TelbezoLeafExtAction )reader.ReadUInt16();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Leaf" );
            }
            // Set up a wrapper around the stream to limit
            // this BinaryReader's read size to the lengthed contents
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Width 0 allows 128 bytes, 1 to 127 allow that many, and 128 or more allow none.
                reader = ( BinaryReader )Activator.CreateInstance( reader.GetType(),
                    new ConstrainedStream( reader.BaseStream, ( width == 0 ) ? 128 : ( ( width < 128 ) ? width : 0 ) ) );
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Width" );
            }
            widthCache = width;
        }

        /// <summary>
        /// Reads leaf and width, then builds the matching subclass. Leaves it does not recognise
        /// produce an unknown-action value, so unpacking does not fail on a new leaf.
        /// </summary>
        public static TelbezoExtActionValueBase StaticUnpack( BinaryReader reader )
        {
            TelbezoLeafExtAction leaf = 0;
            try
            {
                leaf = ( TelbezoLeafExtAction )reader.ReadUInt16();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Leaf" );
            }
            // Set up a wrapper around the stream to limit
            // this BinaryReader's read size to the lengthed contents
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                reader = ( BinaryReader )Activator.CreateInstance( reader.GetType(),
                    new ConstrainedStream( reader.BaseStream, ( width == 0 ) ? 128 : ( ( width < 128 ) ? width : 0 ) ) );
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Width" );
            }

            if( leaf == TelbezoLeafExtAction.ResetOnu )
            {
                TelbezoExtActionValueResetOnu result = new TelbezoExtActionValueResetOnu();
                // The leaf, the width and then the fields are set in that order, because the
                // fields are read through the already limited reader.
                result.Leaf = leaf;
                result.widthCache = width;
                result.UnpackClassifiedFields( reader );
                return result;
            }
            else if( leaf == TelbezoLeafExtAction.FastLeaveAdminControl )
            {
                TelbezoExtActionValueFastLeaveAdminControl result = new TelbezoExtActionValueFastLeaveAdminControl();
                result.Leaf = leaf;
                result.widthCache = width;
                result.UnpackClassifiedFields( reader );
                return result;
            }
            else if( leaf == TelbezoLeafExtAction.MultiLlidAdminControl )
            {
                TelbezoExtActionValueMultiLlidAdminControl result = new TelbezoExtActionValueMultiLlidAdminControl();
                result.Leaf = leaf;
                result.widthCache = width;
                result.UnpackClassifiedFields( reader );
                return result;
            }
            else if( leaf == TelbezoLeafExtAction.ResetCard )
            {
                TelbezoExtActionValueResetCard result = new TelbezoExtActionValueResetCard();
                result.Leaf = leaf;
                result.widthCache = width;
                result.UnpackClassifiedFields( reader );
                return result;
            }
            TelbezoExtActionValueUnknown unknownResult = new TelbezoExtActionValueUnknown();
            unknownResult.Leaf = leaf;
            unknownResult.widthCache = width;
            unknownResult.UnpackClassifiedFields( reader );
            return unknownResult;
        }

        /// <summary>
        /// Returns the total size of this structure in bytes once packed.
        /// </summary>
        /// <returns>
        /// Number of bytes in this structure once packed.
        /// </returns>
        protected int GetCommonByteLength()
        {
            // Example: with no unparsed bytes the common part is 3 bytes, 2 for the leaf and 1 for
            // the width.
            int total = 0;
            total += this.unparsedBytes.Count;
            total += sizeof( UInt16 );	// Leaf
            total += 1; //Classifier's width
            return total;
        }

        /// <summary>
        /// Returns the total size of this structure in bytes once packed.
        /// </summary>
        /// <returns>
        /// Number of bytes in this structure once packed.
        /// </returns>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
