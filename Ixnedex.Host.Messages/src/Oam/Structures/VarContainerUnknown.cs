/*
 * Holds a variable container with a 16-bit leaf and a run of value bytes; its packed width byte is
 * derived from that content. The private widthCache, set by unpacking or by the Width setter,
 * decides presence: below 128 the value is present and Width is computed from the bytes, while at
 * 128 or above the value is absent and Width returns the cached byte unchanged.
 * UnpackClassifiedFields reads the leaf and width, then reads the value bytes through a new reader
 * over a ConstrainedStream sized from that width, and keeps what is left in unparsedBytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class VarContainerUnknown :  VarContainerBase , IEquatable < VarContainerUnknown >
    {
         /// <summary>
         /// Leftover bytes from the last unpack; the list starts empty and is exposed through
         /// GetUnparsedBytes for the descriptor's length field info.
         /// </summary>
         private IList<byte> unparsedBytes  = new  ReadOnlyCollection<byte>( new byte[0]);
        private ushort leaf;
        private BoundedList< System.Byte  > value;
        /// <summary>
        /// Zero by default, so a new container has HasValue true and its Width computed from Value.
        /// </summary>
        private byte  widthCache;
        public VarContainerUnknown()
        {
            this.leaf = 0;
            this.value = new BoundedList< System.Byte  >();
            // Branch starts at VarBranch.End; this class has no override restricting it, and
            // CloneSpecific copies whatever it holds.
            base.Branch = VarBranch.End;
        }
        public VarContainerUnknown( ushort leaf, IEnumerable< System.Byte  > value) : this()
        {
            this.Leaf = leaf;
            this.Value.AddRange(value);
        }
        public VarContainerUnknown( ushort leaf, params  System.Byte[] value) : this()
        {
            this.Leaf = leaf;
            this.Value.AddRange(value);
        }

        public ushort Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                if ( value == this.Leaf )
                {
                    return;
                }
                this.leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        public BoundedList< System.Byte  > Value
        {
            get
            {
                return this.value;
            }
            set
            {
                if ( value == this.Value )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                // The replacement must have the same entry bounds as the current list, so swapping
                // lists cannot change the bounds set at construction.
                if ( value.MinimumEntries != this.value.MinimumEntries
                || value.MaximumEntries != this.value.MaximumEntries )
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        public bool HasValue
        {
            get
            {
                if ( this.widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }
        public byte Width
        {
            get
            {
                // A cached width of 128 or more is returned as is, so 200 stays 200, and Value is
                // not counted.
                if ( this.widthCache >= 128)
                {
                    return this.widthCache;
                }
                int count = unparsedBytes.Count;
                 if ( HasValue )
                {
                    count +=  this.Value.Count;
                }
                // Worked cases: 5 value bytes and no unparsed bytes give 5; exactly 128 bytes is
                // encoded as 0; 129 or more throws.
                if ( count > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!" );
                }
                if ( count == 128)
                {
                    count = 0;
                }
                return ( byte )count;
            }
            set
            {
                // Only the cache changes: a value of 128 or more hides Value from Pack, the length
                // count and HasValue, while a smaller value leaves Width computed from the bytes.
                this.widthCache = value;
            }
        }
		public IList<byte> GetUnparsedBytes()
    	{
        	return unparsedBytes;
    	}
        public bool Equals( VarContainerUnknown other )
        {
            if ( other == null )
            {
                return false;
            }

            return ( base.Equals( other )
                 && this.Leaf.Equals( other.Leaf )
                 && this.Value.EntriesEqual( other.Value )
                 && this.HasValue == other.HasValue
                );
        }
        public override bool Equals( VarContainerBase other)
        {
            return other != null && typeof( VarContainerUnknown ).IsAssignableFrom( other.GetType() )
                 && Equals( ( VarContainerUnknown )other );
        }
        
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
            writer.Write( this.Leaf );
            // Width is computed at pack time, so Pack can throw InvalidOperationException when the
            // bytes exceed 128.
            writer.Write( this.Width );
            if ( HasValue )
            {
                for( int x = 0; x < this.Value.Count; x++ )
                {
                    writer.Write( this.Value[ x ] );
                }
            }
        }

        public  VarContainerUnknown CloneSpecific()
        {
            var clone = new VarContainerUnknown();
            clone.Branch                   = this.Branch;
            clone.Leaf                     = this.Leaf;
            // The list is cloned so the copies don't share entries; widthCache and the leftover
            // bytes are copied as well.
            clone.Value                    = this.Value.Clone();
            clone.widthCache               = this.widthCache;
            clone.unparsedBytes            = this.unparsedBytes;

           return clone;
        }
        protected override int GetSpecificByteLength()
        {
            int bytes = 0;
            
            // Example: 4 value bytes and no unparsed bytes give 0 + 2 + 1 + 4 = 7.
            bytes += this.unparsedBytes.Count;

            bytes += 2; //this.Leaf        
            bytes += 1; //this.Width        
            if ( HasValue )
            bytes +=  this.Value.Count;

            return bytes;
        }

        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
            try 
            {
                this.Leaf = reader.ReadUInt16 ();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "Leaf" );
            }

            byte temp_width = 0;
            byte temp_value;
            try
            {
                temp_width = reader.ReadByte();
                
                // The new reader has the same runtime type and is built over a ConstrainedStream
                // sized 128 for width 0, the width itself for 1 to 127, and 0 for 128 or more;
                // width 10 gives 10. The reader type needs a constructor that takes only the
                // stream.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream (reader.BaseStream, ( temp_width == 0 ? 128 : ( temp_width < 128 ? temp_width : 0 ) ) ) } );
            }
            catch ( Exception  )
            {
                throw new MessageUnpackException ( "Width" );
            }
            // Stored only after the width byte has been read, so the HasValue check below follows
            // the width just read.
            this.widthCache = temp_width;
            
            //Value
            try
            {
                if (HasValue)
                {
                    // Existing entries are dropped so the list holds only the bytes read here.
                    this.Value.Clear();

                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                       temp_value = reader.ReadByte();
                        this.Value.Add( temp_value );
                    }
                }
            }
            catch (Exception )
            {
                throw new MessageUnpackException( "Value" );
            }
            
            // Whatever the constrained reader has not consumed is kept; when the value was read,
            // the loop has already run to the end of that stream.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }

    }
}
