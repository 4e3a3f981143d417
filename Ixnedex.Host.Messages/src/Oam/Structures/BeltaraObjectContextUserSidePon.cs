/*
 * Holds a classified structure whose object type is fixed at UserSidePon and whose one extra
 * field, a one-byte PON number, is present only while the inherited lengthCache is below 128.
 * Pack, GetSpecificByteLength and UnpackClassifiedFields all check HasPonNumber, so the byte is
 * written, counted and read together or not at all. Unpacking reads the number and then keeps
 * every remaining byte of the reader's stream in unparsedBytes. Clone defers to CloneSpecific,
 * which starts from a default instance.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraObjectContextUserSidePon :  BeltaraObjectContextBase , IEquatable < BeltaraObjectContextUserSidePon >
    {
        private byte ponNumber;
        /// <summary>
        /// Writes base.ObjectType directly, so the overriding setter below, which accepts only
        /// UserSidePon, is not involved here; the number starts at 0.
        /// </summary>
        public BeltaraObjectContextUserSidePon()
        {
            this.ponNumber = 0;
            base.ObjectType = BeltaraObjectType.UserSidePon;
        }
        /// <summary>
        /// Assigns through the PonNumber setter after the default constructor, so passing 0 matches
        /// the initial value and raises no change event.
        /// </summary>
        public BeltaraObjectContextUserSidePon( byte ponNumber) : this()
        {
            this.PonNumber = ponNumber;
        }

        public byte PonNumber
        {
            get
            {
                return this.ponNumber;
            }
            set
            {
                if ( value == this.PonNumber )
                {
                    return;
                }
                this.ponNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PonNumber"));
            }
        }
        public bool HasPonNumber
        {
            get
            {
                // Presence depends only on lengthCache, not on the number itself: a lengthCache of
                // 128 or more makes the field absent even when PonNumber is nonzero.
                if ( this.lengthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }
        public override BeltaraObjectType  ObjectType
        {
            get
            {
                return base.ObjectType;
            }
            set
            {
                // Assigning UserSidePon is accepted but stores nothing; any other value throws, so
                // the type set in the constructor cannot change.
                if ( value != BeltaraObjectType.UserSidePon )
                {
                    throw new MessageFrameworkOperationException( "Classifier value cannot be changed from UserSidePon" );
                }
            }
        }
        public bool Equals( BeltaraObjectContextUserSidePon other )
        {
            if ( other == null )
            {
                return false;
            }

            return ( base.Equals( other )
             && this.PonNumber.Equals( other.PonNumber )
                 && this.HasPonNumber == other.HasPonNumber
                );
        }
        public override bool Equals( BeltaraObjectContextBase other)
        {
            return other != null && typeof( BeltaraObjectContextUserSidePon ).IsAssignableFrom( other.GetType() )
                 && Equals( ( BeltaraObjectContextUserSidePon )other );
        }
        
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );

            if ( HasPonNumber )
            {
                writer.Write ( this.PonNumber ) ;
            }
        }

        public  BeltaraObjectContextUserSidePon CloneSpecific()
        {
            // Starting from the default constructor gives the clone the UserSidePon object type.
            var clone = new BeltaraObjectContextUserSidePon();
            // The number, the length that decides presence and the unparsed bytes are copied.
            clone.PonNumber                = this.PonNumber;
            clone.lengthCache = this.lengthCache;
            clone.unparsedBytes = this.unparsedBytes;

           return clone;
        }
        protected override int GetSpecificByteLength()
        {
            int bytes = 0;

            if ( HasPonNumber )
            bytes +=  1; //this.PonNumber   

            return bytes;
        }

        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
            try 
            {
                // HasPonNumber must already reflect the current lengthCache when this runs,
                // because it decides whether a byte is consumed before the rest of the stream is
                // kept as unparsed.
                if ( HasPonNumber )
                {
                    this.PonNumber = reader.ReadByte();
                }
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "PonNumber" );
            }
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
