using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    /// <summary>
    /// Describes message 505: pairs the request and response types and lists which fields the tools
    /// show for each side.
    /// </summary>
    class DeleteIpv4DynamicBindingSDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// The ID 505 here must match the MessageID both message classes return, or request and
        /// reply are paired under a different number.
        /// </summary>
        public DeleteIpv4DynamicBindingSDescriptor( )
            : base( typeof( DeleteIpv4DynamicBindingSRequest ), typeof( DeleteIpv4DynamicBindingSResponse ), (ushort) 505, "DeleteIpv4DynamicBindingS", "Delete IPv4 Dynamic Binding(s)", "Delete dynamically learned IPv4 DHCP binding(s)", Categories.Layer3 )
        {
        }


        /// <summary>
        /// No converters are registered, so requests are used only in their current layout.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields( )
        {
            return new IFieldDescriptor[] {
                new DeleteIpv4DynamicBindingS_IDField_DestIDFieldDescriptor(),
                new DeleteIpv4DynamicBindingS_Request_IpFieldDescriptor()
            };
        }

        /// <summary>
        /// DestID is the only ID field, and SendResult checks that the reply echoes it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields( )
        {
            return new IFieldDescriptor[] {
                new DeleteIpv4DynamicBindingS_IDField_DestIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields( )
        {
            return new IFieldDescriptor[] {
                new DeleteIpv4DynamicBindingS_IDField_DestIDFieldDescriptor(),
                new DeleteIpv4DynamicBindingS_Request_IpFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries only DestID; Ip is request-only, as the request-only Ip descriptor
        /// shows.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields( )
        {
            return new IFieldDescriptor[] {
                new DeleteIpv4DynamicBindingS_IDField_DestIDFieldDescriptor()
            };
        }
    }

    #endregion Descriptor

    #region FieldDescriptors

    /// <summary>
    /// One descriptor serves both request and response, so DestID reads and writes the same way on
    /// either side.
    /// </summary>
    class DeleteIpv4DynamicBindingS_IDField_DestIDFieldDescriptor
        : FieldDescriptor<UInt16, DeleteIpv4DynamicBindingSRequest, DeleteIpv4DynamicBindingSResponse>
    {
        public DeleteIpv4DynamicBindingS_IDField_DestIDFieldDescriptor( )
            : base( "DestID", "Dest I D", "Target destination ID, 0 for all destinations" )
        {
        }

        override public UInt16 GetValue( DeleteIpv4DynamicBindingSRequest parent )
        {
            return parent.DestID;
        }
        override public void SetValue( DeleteIpv4DynamicBindingSRequest parent, UInt16 value )
        {
            parent.DestID = value;
        }
        override public UInt16 GetValue( DeleteIpv4DynamicBindingSResponse parent )
        {
            return parent.DestID;
        }
        override public void SetValue( DeleteIpv4DynamicBindingSResponse parent, UInt16 value )
        {
            parent.DestID = value;
        }
    }


    /// <summary>
    /// Bound only to the request type, because the response has no Ip field.
    /// </summary>
    class DeleteIpv4DynamicBindingS_Request_IpFieldDescriptor
        : FieldDescriptor<IpAddress, DeleteIpv4DynamicBindingSRequest>
    {
        public DeleteIpv4DynamicBindingS_Request_IpFieldDescriptor( )
            : base( "Ip", "IP", "IP address, 0 for all entries" )
        {
        }

        override public IpAddress GetValue( DeleteIpv4DynamicBindingSRequest parent )
        {
            return parent.Ip;
        }
        override public void SetValue( DeleteIpv4DynamicBindingSRequest parent, IpAddress value )
        {
            parent.Ip = value;
        }
    }

    #endregion FieldDescriptors

    #region Request

    /// <summary>
    /// Delete dynamically learned IPv4 DHCP binding(s)
    /// </summary>
    public class DeleteIpv4DynamicBindingSRequest
        : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DeleteIpv4DynamicBindingSRequest>
    {
        #region Constructors

        /// <summary>
        /// Defaults describe the widest delete: DestID 0 means all destinations and the new
        /// IpAddress is the all-entries value.
        /// </summary>
        public DeleteIpv4DynamicBindingSRequest( )
        {
            this.destID = (UInt16)0;
            // Ip must never be null: Unpack fills this object in place and Pack calls into it.
            this.ip = new IpAddress();
        }

        public DeleteIpv4DynamicBindingSRequest( UInt16 destID, IpAddress ip )
            : this()
        {
            this.DestID = destID;
            this.Ip = ip;
            
        }

        #endregion Constructors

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
                // Skips unchanged values so PropertyChanged fires only on a real change.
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
                // The equality check comes before the null check, so assigning null while Ip is
                // already null would return quietly, though the constructor never leaves it null.
                if ( value == this.Ip )
                    return;

                if ( value == null )
                    throw new ArgumentNullException();

                this.ip = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Ip" ) );
            }
        }

       
        #endregion Public Properties

        #region Sending

        ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the descriptor's message ID of 505.
                return (ushort) 505;
            }
        }

        /// <summary>
        /// Send the message out the OLT. This blocks until a response is returned or a timeout happens.
        /// </summary>
        /// <param name="olt">OLT communication class</param>
        /// <returns>Complete request/response objects</returns>
        public SendResult TrySend( OltCommunication olt )
        {
            // Sends with a fresh, empty response for the link to fill; errors stay inside the
            // result instead of being thrown.
            return new SendResult( olt.Send( this, new DeleteIpv4DynamicBindingSResponse() ) );
        }
        /// <summary>
        /// Send the message out the OLT. This blocks until a response is returned or a timeout happens.
        /// </summary>
        /// <param name="olt">OLT communication class</param>
        /// <returns>Complete request/response objects</returns>
        public SendResult Send( OltCommunication olt )
        {
            // Same as TrySend, except failures are raised as exceptions.
            var rv = this.TrySend( olt );
            rv.ThrowErrorExceptions();
            return rv;
        }

        /// <summary>
        /// Send the message out the OLT. This blocks until a response is returned or a timeout happens.
        /// </summary>
        /// <param name="olt">OLT communication class</param>
        /// <param name="timeout">TimeSpan to wait before timing out</param>
        /// <returns>Complete request/response objects</returns>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult( olt.Send( this, new DeleteIpv4DynamicBindingSResponse(), timeout ) );
        }
        /// <summary>
        /// Send the message out the OLT. This blocks until a response is returned or a timeout happens.
        /// </summary>
        /// <param name="olt">OLT communication class</param>
        /// <param name="timeout">TimeSpan to wait before timing out</param>
        /// <returns>Complete request/response objects</returns>
        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            var rv = this.TrySend( olt, timeout );
            rv.ThrowErrorExceptions();
            return rv;
        }

        /// <summary>
        /// Send the message out the OLT. This blocks until a response is returned or a timeout happens.
        /// </summary>
        /// <param name="olt">OLT communication class</param>
        /// <param name="timeoutMs">Number of milliseconds to wait befor timing out</param>
        /// <returns>Complete request/response objects</returns>
        public SendResult TrySend( OltCommunication olt, int timeoutMs )
        {
            return new SendResult( olt.Send( this, new DeleteIpv4DynamicBindingSResponse(), timeoutMs ) );
        }
        /// <summary>
        /// Send the message out the OLT. This blocks until a response is returned or a timeout happens.
        /// </summary>
        /// <param name="olt">OLT communication class</param>
        /// <param name="timeoutMs">Number of milliseconds to wait befor timing out</param>
        /// <returns>Complete request/response objects</returns>
        public SendResult Send( OltCommunication olt, int timeoutMs )
        {
            var rv = this.TrySend( olt, timeoutMs );
            rv.ThrowErrorExceptions();
            return rv;
        }

        /// <summary>
        /// Used to contain a send request and the matching response.
        /// </summary>
        public class SendResult
            : SendMessageResponse
        {
            /// <summary>
            /// On success, a reply whose DestID differs from the request's is rejected, so a reply
            /// for another destination is never taken as this one's.
            /// </summary>
            internal SendResult( OltCommunicationLib.SendMessageResponse result )
                : base( result )
            {
                if ( this.IsSuccess )
                {
                    // Checked only when IsSuccess is set; failed sends carry no reply to compare.
                    if ( !this.Request.DestID.Equals( this.Response.DestID ) )
                        throw new IDFieldMismatchException( string.Format( "ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID ) );
                }
            }

            /// <summary>
            /// Get the request sent by OltCommunication.Send()
            /// </summary>
            new public DeleteIpv4DynamicBindingSRequest Request
            {
                get
                {
                    return (DeleteIpv4DynamicBindingSRequest) base.Request;
                }
            }
            /// <summary>
            /// Get the response recieved by OltCommunication.Send()
            /// </summary>
            new public DeleteIpv4DynamicBindingSResponse Response
            {
                get
                {
                    return (DeleteIpv4DynamicBindingSResponse) base.Response;
                }
            }
        }
        #endregion Sending

        #region Standard

        /// <summary>
        /// Must match Pack: 2 bytes of DestID plus 4 of IPv4 address give 6 bytes.
        /// </summary>
        public virtual int GetByteLength( )
        {
            int len = 0;
            len += 2;	// DestID
            len += 4;	// Ip
            return len;
        }

        /// <summary>
        /// Create a deep copy.
        /// </summary>
        /// <returns>A deep copy.</returns>
        public DeleteIpv4DynamicBindingSRequest Clone( )
        {
            DeleteIpv4DynamicBindingSRequest rv = new DeleteIpv4DynamicBindingSRequest();
            rv.DestID = this.DestID;
            // Ip is cloned so the copy does not share a mutable address with the original.
            rv.Ip = this.Ip.Clone();
            return rv;
        }
        object ICloneable.Clone( )
        {
            return this.Clone();
        }

        public bool Equals( DeleteIpv4DynamicBindingSRequest other )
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
        /// Wire order is DestID then Ip; Unpack and GetByteLength rely on the same order.
        /// </summary>
        public override void Pack( BinaryWriter writer )
        {
            // destID
            writer.Write( this.DestID );

            // ip
            this.Ip.Pack( writer );
        }

        /// <summary>
        /// Each field failure is rethrown with the field's name, so a short buffer reports where
        /// reading stopped.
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
                this.Ip.Unpack( reader );	// Has no default, must already exist
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Ip" );
            }

        }

        #endregion IBytePackable

    }

    #endregion Request

    #region Response

    /// <summary>
    /// Delete dynamically learned IPv4 DHCP binding(s)
    /// </summary>
    public class DeleteIpv4DynamicBindingSResponse
        : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeleteIpv4DynamicBindingSResponse>
    {
        #region Constructors

        public DeleteIpv4DynamicBindingSResponse( )
        {
            this.destID = (UInt16)0;
        }
        #endregion Constructors

        #region Data members

        UInt16 destID;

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

        #endregion Public Properties

        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort) 505;
            }
        }

        #region Standard

        /// <summary>
        /// Only DestID, 2 bytes, in the reply.
        /// </summary>
        public virtual int GetByteLength( )
        {
            int len = 0;
            len += 2;	// DestID
            return len;
        }

        /// <summary>
        /// Create a deep copy.
        /// </summary>
        /// <returns>A deep copy.</returns>
        public DeleteIpv4DynamicBindingSResponse Clone( )
        {
            DeleteIpv4DynamicBindingSResponse rv = new DeleteIpv4DynamicBindingSResponse();
            rv.DestID = this.DestID;
            return rv;
        }
        object ICloneable.Clone( )
        {
            return this.Clone();
        }

        public bool Equals( DeleteIpv4DynamicBindingSResponse other )
        {
            if ( other == null )
                return false;

            if (!this.DestID.Equals (other.DestID)) return false;
            return true;
        }


        #endregion Standard

        #region IBytePackable

        public override void Pack( BinaryWriter writer )
        {
            // destID
            writer.Write( this.DestID );
        }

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

        }

        #endregion IBytePackable

    }

    #endregion Response
}
