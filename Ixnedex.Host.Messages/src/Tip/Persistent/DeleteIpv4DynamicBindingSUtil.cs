/*
 * Holds the DestID and Ip settings for deleting dynamically learned IPv4 bindings and sends them
 * to an OLT as a DeleteIpv4DynamicBindingSRequest. The connection is stored by the constructor or
 * ReInitializeOltConnection, and the parameterless constructor leaves it null, so a connection
 * must be supplied before TryDelete. TryDelete copies the current DestID and Ip into a new
 * request, sends it with the default timeout and, on success, writes the response DestID back.
 * Delete does the same but throws for an error result. Pack and Unpack use the request's layout: a
 * 2-byte DestID followed by the Ip.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Delete dynamically learned IP bindings
    /// </summary>
    public class DeleteIpv4DynamicBindingSUtil
        : PackableNotifyBase, ICloneable, IEquatable<DeleteIpv4DynamicBindingSUtil>
    {
        #region Constructors

        public DeleteIpv4DynamicBindingSUtil( OltCommunication olt )
        {
            this.ReInitializeOltConnection( olt );
            
            this.destID = 0;
            this.ip = new IpAddress();
        }

        /// <summary>
        /// Delegates with a null connection, so ReInitializeOltConnection has to be called before
        /// any send.
        /// </summary>
        public DeleteIpv4DynamicBindingSUtil( )
            : this( null )
        {
        }

        #endregion Constructors

        OltCommunication olt = null;
        public void ReInitializeOltConnection( OltCommunication olt )
        {
            // Replaces the connection used by later TryDelete and Delete calls; DestID and Ip are
            // kept.
            this.olt = olt;
        }
        public void Delete( )
        {
            // TryDelete returns error results without throwing; ThrowErrorExceptions turns them
            // into exceptions here.
            this.TryDelete().ThrowErrorExceptions();
        }
        public DeleteIpv4DynamicBindingSRequest.SendResult TryDelete( )
        {
            DeleteIpv4DynamicBindingSRequest message = new DeleteIpv4DynamicBindingSRequest();
            message.DestID = this.destID;
            // Hands over the same IpAddress instance rather than a copy, so the request and this
            // object share it while the send runs.
            message.Ip = this.ip;
            

            // Uses the default timeout. Besides returning error results, this can throw
            // IDFieldMismatchException when a successful response echoes a different DestID.
            var rv = message.TrySend( this.olt );
            if ( rv.IsSuccess )
            {
                // The DestID setter only raises PropertyChanged when the echoed value differs from
                // the stored one.
                this.DestID = rv.Response.DestID;
            }
            return rv;
            
        }

        #region Data members

        UInt16 destID;
        IpAddress ip;

        #endregion Data members

        #region Public Properties

        /// <summary>
        /// Target destination ID, 0 for all destinations
        /// </summary>
        public UInt16 DestID
        {
            get
            {
                return this.destID;
            }
            set
            {
                if ( value == this.DestID )
                    return;

                this.destID = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
            }
        }
        /// <summary>
        /// IP address, 0 for all entries
        /// </summary>
        public IpAddress Ip
        {
            get
            {
                return this.ip;
            }
            set
            {
                if ( value == this.Ip )
                    return;

                // Rejecting null keeps Ip non-null, which Pack, Clone, Equals and Unpack all rely
                // on.
                if ( value == null )
                    throw new ArgumentNullException();

                this.ip = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Ip" ) );
            }
        }

       
        #endregion Public Properties

        #region Standard

        /// <summary>
        /// Create a deep copy.
        /// </summary>
        /// <returns>A deep copy.</returns>
        public DeleteIpv4DynamicBindingSUtil Clone( )
        {
            // The copy shares the same OLT connection, but its Ip is a separate clone.
            DeleteIpv4DynamicBindingSUtil rv = new DeleteIpv4DynamicBindingSUtil(this.olt);
            rv.DestID = this.DestID;
            rv.Ip = this.Ip.Clone();
            return rv;
        }
        object ICloneable.Clone( )
        {
            return this.Clone();
        }

        /// <summary>
        /// Only DestID and Ip are compared; two instances bound to different connections can still
        /// be equal.
        /// </summary>
        public bool Equals( DeleteIpv4DynamicBindingSUtil other )
        {
            if ( other == null )
                return false;

            if (!this.DestID.Equals(other.DestID)) return false;
            if (!this.Ip.Equals(other.Ip)) return false;
            return true;
        }


        #endregion Standard

        #region IBytePackable

        /// <summary>
        /// BinaryWriter writes the UInt16 DestID as 2 little-endian bytes, then Ip packs its own
        /// bytes, matching the request's layout.
        /// </summary>
        public override void Pack( BinaryWriter writer )
        {
            // destID
            writer.Write( this.DestID );

            // ip
            this.Ip.Pack( writer );
        }

        /// <summary>
        /// Fields are read in the same order Pack writes them, and any read failure is reported as
        /// a MessageUnpackException naming that field.
        /// </summary>
        public override void Unpack( System.IO.BinaryReader reader )
        {
            // destID
            try
            {
                this.DestID = reader.ReadUInt16();
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "DestID" );
            }

            // ip
            try
            {
                // Reads into the existing instance, which is never null because the constructor
                // creates one and the setter rejects null.
                this.Ip.Unpack( reader );	// Has no default, must already exist
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Ip" );
            }

        }

        #endregion IBytePackable

    }
}
