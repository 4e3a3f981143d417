/*
 * Keeps an editable local copy of the 0x7D priority-VLAN settings for one Link, raises
 * property-change notifications, and moves the values to and from an OLT and a binary stream.
 * TryGet sends a GetPriorityVlanRequest keyed by the current Link and, on success, copies every
 * response field back through the setters. TrySet sends all seven values in a
 * SetPriorityVlanRequest and takes back only Link. The connection held in olt serves every send,
 * is passed on to clones, and can be replaced through ReInitializeOltConnection; Pack and Unpack
 * use their own fixed layout without the message classes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

using GetRequestClass = Ixnedex.Host.Messages.Tip.GetPriorityVlanRequest;
using GetResponseClass = Ixnedex.Host.Messages.Tip.GetPriorityVlanResponse;
using SetRequestClass = Ixnedex.Host.Messages.Tip.SetPriorityVlanRequest;
using SetResponseClass = Ixnedex.Host.Messages.Tip.SetPriorityVlanResponse;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// ID: 0x7D - Persistable Message
    /// </summary>
    public class PriorityVlanUtil : PackableNotifyBase, ICloneable, IEquatable<PriorityVlanUtil>
    {
        #region Fields

        /// <summary>
        /// Connection used by TryGet and TrySet; the parameterless constructor leaves it null until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;

        private MacAddress link;
        private UInt16 netVid;
        private Byte upCos;
        private Structures.PriSelect priSelect;
        private Byte minPri;
        private Byte maxPri;
        private Boolean transmitNonTos;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Defaults are a new MacAddress, every number 0, PriSelect COS and TransmitNonTos false.
        /// The fields are set directly, so no PropertyChanged fires during construction.
        /// </summary>
        public PriorityVlanUtil( OltCommunication olt )
        {
            this.ReInitializeOltConnection( olt );

            this.link = new MacAddress();
            this.netVid = 0;
            this.upCos = 0;
            this.priSelect = Structures.PriSelect.COS;
            this.minPri = 0;
            this.maxPri = 0;
            this.transmitNonTos = false;
        }

        public PriorityVlanUtil()
            : this( null )
        {
        }

        #endregion //Constructors

        #region Properties

        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Null is tested only inside the change check, so a null that compares unequal to
                // the current link throws ArgumentNullException and leaves the old Link in place.
                if( value != this.link )
                {
                    if( value == null )
                        throw new ArgumentNullException();

                    this.link = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "Link" ) );
                }
            }
        }

        public UInt16 NetVid
        {
            get { return this.netVid; }
            // Like every setter here, this raises PropertyChanged only when the value differs, so
            // assigning the same NetVid twice notifies once.
            set
            {
                if( value != this.netVid )
                {
                    this.netVid = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "NetVid" ) );
                }
            }
        }

        public Byte UpCos
        {
            get { return this.upCos; }
            set
            {
                if( value != this.upCos )
                {
                    this.upCos = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "UpCos" ) );
                }
            }
        }

        public Structures.PriSelect PriSelect
        {
            get { return this.priSelect; }
            set
            {
                if( value != this.priSelect )
                {
                    this.priSelect = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "PriSelect" ) );
                }
            }
        }

        public Byte MinPri
        {
            get { return this.minPri; }
            set
            {
                if( value != this.minPri )
                {
                    this.minPri = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "MinPri" ) );
                }
            }
        }

        public Byte MaxPri
        {
            get { return this.maxPri; }
            set
            {
                if( value != this.maxPri )
                {
                    this.maxPri = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "MaxPri" ) );
                }
            }
        }

        public Boolean TransmitNonTos
        {
            get { return this.transmitNonTos; }
            set
            {
                if( value != this.transmitNonTos )
                {
                    this.transmitNonTos = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "TransmitNonTos" ) );
                }
            }
        }

        #endregion //Properties

        #region Send Functions

        /// <summary>
        /// Only replaces the connection reference; the settings held here are kept, and the next
        /// Get or Set uses the new connection.
        /// </summary>
        public void ReInitializeOltConnection( OltCommunication olt )
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throwing form of TryGet: any error in the result becomes an exception after the local
        /// fields have been updated or left unchanged.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only Link goes out in the request. On success each response field is assigned through
        /// its property, so listeners see one PropertyChanged for each value that actually changed;
        /// on failure no local field changes. The SendResult constructor has already thrown if the
        /// reply's Link differs from the one sent.
        /// </summary>
        public GetRequestClass.SendResult TryGet()
        {
            var message = new GetRequestClass();
            message.Link = this.Link;

            var result = message.TrySend( this.olt );
            if( result.IsSuccess )
            {
                this.Link = result.Response.Link;
                this.NetVid = result.Response.NetVid;
                this.UpCos = result.Response.UpCos;
                this.PriSelect = result.Response.PriSelect;
                this.MinPri = result.Response.MinPri;
                this.MaxPri = result.Response.MaxPri;
                this.TransmitNonTos = result.Response.TransmitNonTos;
            }

            return result;
        }

        /// <summary>
        /// Throwing form of TrySet, raising any error recorded in the result after the exchange.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// All seven values are sent, but on success only Link is copied back from the reply, so
        /// the other local fields keep the values that were sent.
        /// </summary>
        public SetRequestClass.SendResult TrySet()
        {
            var message = new SetRequestClass();
            message.Link = this.Link;
            message.NetVid = this.NetVid;
            message.UpCos = this.UpCos;
            message.PriSelect = this.PriSelect;
            message.MinPri = this.MinPri;
            message.MaxPri = this.MaxPri;
            message.TransmitNonTos = this.TransmitNonTos;

            var result = message.TrySend( this.olt );
            if( result.IsSuccess )
            {
                this.Link = result.Response.Link;
            }

            return result;
        }

        #endregion //Send Functions

        #region Other Functions

        /// <summary>
        /// The copy shares this instance's olt, gets a cloned Link, and takes the other six values
        /// directly through its setters.
        /// </summary>
        public PriorityVlanUtil Clone()
        {
            var result = new PriorityVlanUtil( this.olt );

            result.Link = this.Link.Clone();
            result.NetVid = this.NetVid;
            result.UpCos = this.UpCos;
            result.PriSelect = this.PriSelect;
            result.MinPri = this.MinPri;
            result.MaxPri = this.MaxPri;
            result.TransmitNonTos = this.TransmitNonTos;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares the seven settings one by one and returns true only when all of them match; the
        /// olt connection is not part of equality.
        /// </summary>
        public Boolean Equals( PriorityVlanUtil other )
        {
            if( other == null ) return false;

            if( this.Link.Equals( other.Link ) )
                if( this.NetVid.Equals( other.NetVid ) )
                    if( this.UpCos.Equals( other.UpCos ) )
                        if( this.PriSelect.Equals( other.PriSelect ) )
                            if( this.MinPri.Equals( other.MinPri ) )
                                if( this.MaxPri.Equals( other.MaxPri ) )
                                    if( this.TransmitNonTos.Equals( other.TransmitNonTos ) )
                                        return true;

            return false;
        }

        #region Pack/Unpack

        #region Pack Functions

        /// <summary>
        /// Writes Link by its own Pack, then NetVid as two little-endian bytes, then UpCos,
        /// PriSelect cast to Byte, MinPri, MaxPri and TransmitNonTos at one byte each. For example,
        /// NetVid 100 becomes 0x64 0x00, and everything after Link takes 7 bytes. Unpack must read
        /// in exactly this order.
        /// </summary>
        public override void Pack( BinaryWriter writer )
        {
            this.Link.Pack( writer );
            writer.Write( this.NetVid );
            writer.Write( this.UpCos );
            writer.Write( (Byte)this.PriSelect );
            writer.Write( this.MinPri );
            writer.Write( this.MaxPri );
            writer.Write( this.TransmitNonTos );
        }

        #endregion

        #region Unpack Functions

        /// <summary>
        /// Reads the fields in Pack's order and assigns each through its setter as it goes, so a
        /// failure part-way leaves the earlier fields updated and the later ones unchanged. Any
        /// exception from a read, such as EndOfStreamException on a short stream, is replaced by a
        /// MessageUnpackException naming that field, and the original exception is not passed on.
        /// </summary>
        public override void Unpack( BinaryReader reader )
        {
            try
            {
                // Link is filled by calling Unpack on the current MacAddress instead of going
                // through the setter, so this class raises no PropertyChanged for it.
                this.Link.Unpack( reader );
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "Link" );
            }

            try
            {
                this.NetVid = reader.ReadUInt16();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "NetVid" );
            }

            try
            {
                this.UpCos = reader.ReadByte();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "UpCos" );
            }

            try
            {
                this.PriSelect = (Structures.PriSelect)reader.ReadByte();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "PriSelect" );
            }

            try
            {
                this.MinPri = reader.ReadByte();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "MinPri" );
            }

            try
            {
                this.MaxPri = reader.ReadByte();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "MaxPri" );
            }

            try
            {
                // ReadBoolean reads one byte and treats any nonzero value as true, so a stored
                // 0x02 loads as true.
                this.TransmitNonTos = reader.ReadBoolean();
            }
            catch( Exception )
            {
                throw new MessageUnpackException( "TransmitNonTos" );
            }
        }

        #endregion
        #endregion //Pack/Unpack Functions

        #endregion //Other Functions
    }
}
