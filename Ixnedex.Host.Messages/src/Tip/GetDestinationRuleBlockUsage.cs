using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class implementing the GetDestinationRuleBlockUsageResponse message
    /// </summary>
    public class GetDestinationRuleBlockUsageResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetDestinationRuleBlockUsageResponse>
    {
        private UInt16 destID;
        private Byte downstreamEntriesAllocated;
        private Byte downstreamEntriesFree;
        private Byte onuToOnuEntriesAllocated;
        private Byte onuToOnuEntriesFree;
        private BoundedList<DestinationRuleBlockUsageLink> upstreamLinks;

        /// <summary>
        /// Creates a new GetDestinationRuleBlockUsageResponse and initializes it to the default values
        /// </summary>
        public GetDestinationRuleBlockUsageResponse()
        {
            this.destID = 0;
            this.downstreamEntriesAllocated = 0;
            this.downstreamEntriesFree = 0;
            this.onuToOnuEntriesAllocated = 0;
            this.onuToOnuEntriesFree = 0;
            this.upstreamLinks = new BoundedList<DestinationRuleBlockUsageLink>();
        }

        /// <summary>
        /// Target destination ID
        /// </summary>
        public UInt16 DestID
        {
            get { return this.destID; }
            set
            {
                // Setters return early when the value is unchanged, so PropertyChanged fires only
                // on a real change. The same pattern is used by every property below.
                if( value == this.DestID ) return;
                this.destID = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
            }
        }
        /// <summary>
        /// Downstream entries allocated
        /// </summary>
        public Byte DownstreamEntriesAllocated
        {
            get { return this.downstreamEntriesAllocated; }
            set
            {
                if( value == this.DownstreamEntriesAllocated ) return;
                this.downstreamEntriesAllocated = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "DownstreamEntriesAllocated" ) );
            }
        }
        /// <summary>
        /// Downstream entries free
        /// </summary>
        public Byte DownstreamEntriesFree
        {
            get { return this.downstreamEntriesFree; }
            set
            {
                if( value == this.DownstreamEntriesFree ) return;
                this.downstreamEntriesFree = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "DownstreamEntriesFree" ) );
            }
        }
        /// <summary>
        /// ONU-to-ONU entries allocated (downstream stage F rule block)
        /// </summary>
        public Byte OnuToOnuEntriesAllocated
        {
            get { return this.onuToOnuEntriesAllocated; }
            set
            {
                if( value == this.OnuToOnuEntriesAllocated ) return;
                this.onuToOnuEntriesAllocated = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "OnuToOnuEntriesAllocated" ) );
            }
        }
        /// <summary>
        /// ONU-to-ONU entries free (downstream stage F rule block)
        /// </summary>
        public Byte OnuToOnuEntriesFree
        {
            get { return this.onuToOnuEntriesFree; }
            set
            {
                if( value == this.OnuToOnuEntriesFree ) return;
                this.onuToOnuEntriesFree = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "OnuToOnuEntriesFree" ) );
            }
        }
        /// <summary>
        /// Number of elements in Upstream Links
        /// </summary>
        public Byte UpstreamLinksCount
        {
            // The count is derived from the list and cast to one byte to match its wire width, so
            // above 255 entries it wraps.
            get { return ( Byte )this.UpstreamLinks.Count; }
        }
        /// <summary>
        /// LUE block usage per link (upstream)
        /// </summary>
        public BoundedList<DestinationRuleBlockUsageLink> UpstreamLinks
        {
            get { return this.upstreamLinks; }
            set
            {
                // Assigning the same list instance does nothing and raises no change notification.
                if( value == this.UpstreamLinks ) return;
                if( value == null ) throw new ArgumentNullException();
                // The replacement list must have the same entry bounds as the current one, so the
                // limits fixed when the constructor created the list cannot be changed by swapping
                // the list.
                if( value.MinimumEntries != this.upstreamLinks.MinimumEntries || 
                    value.MaximumEntries != this.upstreamLinks.MaximumEntries )
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }

                this.upstreamLinks = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "UpstreamLinks" ) );
            }
        }

        /// <summary>
        /// Extra message ID information
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x237; } }

        /// <summary>
        /// Indicates if this object contains the same values as another
        /// </summary>
        /// <param name="other">Other object to check</param>
        /// <returns>true if the other object's values match the values in this one</returns>
        public Boolean Equals( GetDestinationRuleBlockUsageResponse other )
        {
            if( other == null ) return false;
            if( !this.DestID.Equals( other.DestID ) ) return false;
            if( !this.DownstreamEntriesAllocated.Equals( other.DownstreamEntriesAllocated ) ) return false;
            if( !this.DownstreamEntriesFree.Equals( other.DownstreamEntriesFree ) ) return false;
            if( !this.OnuToOnuEntriesAllocated.Equals( other.OnuToOnuEntriesAllocated ) ) return false;
            if( !this.OnuToOnuEntriesFree.Equals( other.OnuToOnuEntriesFree ) ) return false;
            // The links are compared entry by entry through EntriesEqual, so two distinct list
            // objects holding equal records count as equal.
            if( !this.UpstreamLinks.EntriesEqual( other.UpstreamLinks ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the message object in the serialized format
        /// </summary>
        /// <param name="writer">Binary stream to pack the message into</param>
        public override void Pack( BinaryWriter writer )
        {
            // The field order here is the wire layout: DestID (2 bytes), four one-byte counters,
            // the link count byte, then the link records. Unpack and GetByteLength depend on this
            // order.
            writer.Write( this.DestID );
            writer.Write( this.DownstreamEntriesAllocated );
            writer.Write( this.DownstreamEntriesFree );
            writer.Write( this.OnuToOnuEntriesAllocated );
            writer.Write( this.OnuToOnuEntriesFree );
            // The count goes on the wire as one byte, so it must match the number of link records
            // packed after it; a list longer than 255 entries would wrap the count and leave the
            // reader out of step with the stream.
            writer.Write( this.UpstreamLinksCount );
            for( int i = 0; i < this.UpstreamLinks.Count; ++i )
                this.UpstreamLinks[ i ].Pack( writer );
        }
        /// <summary>
        /// Loads the message object from the serialized format
        /// </summary>
        /// <param name="reader">Binary stream to unpack the message from</param>
        public override void Unpack( BinaryReader reader )
        {
            // Each field is read in wire order, and a read error becomes a MessageUnpackException
            // naming that field. The reads must keep the same order as Pack.
            try { this.DestID = reader.ReadUInt16(); }
            catch( Exception ) { throw new MessageUnpackException( "DestID" ); }
            try { this.DownstreamEntriesAllocated = reader.ReadByte(); }
            catch( Exception ) { throw new MessageUnpackException( "DownstreamEntriesAllocated" ); }
            try { this.DownstreamEntriesFree = reader.ReadByte(); }
            catch( Exception ) { throw new MessageUnpackException( "DownstreamEntriesFree" ); }
            try { this.OnuToOnuEntriesAllocated = reader.ReadByte(); }
            catch( Exception ) { throw new MessageUnpackException( "OnuToOnuEntriesAllocated" ); }
            try { this.OnuToOnuEntriesFree = reader.ReadByte(); }
            catch( Exception ) { throw new MessageUnpackException( "OnuToOnuEntriesFree" ); }
            // The count is read into a local and never stored, because UpstreamLinksCount is
            // derived from the list and cannot be set.
            Byte upstreamLinksCount = 0;
            try { upstreamLinksCount = reader.ReadByte(); }
            catch( Exception ) { throw new MessageUnpackException( "UpstreamLinksCount" ); }
            try
            {
                // Clearing first lets a response object be reused: records left over from an
                // earlier unpack would otherwise be added to the new ones.
                this.UpstreamLinks.Clear();
                // Records are read until the list reaches the count byte, so a count of zero reads
                // nothing more. A short stream fails inside the link's own Unpack.
                while( this.UpstreamLinks.Count < upstreamLinksCount )
                {
                    DestinationRuleBlockUsageLink tmp = new DestinationRuleBlockUsageLink();
                    tmp.Unpack( reader );
                    this.UpstreamLinks.Add( tmp );
                }
            }
            catch( MessageUnpackException ex ) 
            { 
                // A failure inside a link record is re-thrown under "UpstreamLinks" and keeps the
                // inner failure path, so the report names both the list and the field that could
                // not be read. Only MessageUnpackException is caught here; any other error from
                // Add passes through unchanged.
                throw new MessageUnpackException( "UpstreamLinks", ex.FailurePath ); 
            }
        }

        /// <summary>
        /// Finds how long the message part would be in bytes when packed
        /// </summary>
        /// <returns>The length of the message part in bytes once packed</returns>
        public virtual Int32 GetByteLength()
        {
            Int32 retval = 0;
            retval += 2; //DestID
            retval += 1; //DownstreamEntriesAllocated
            retval += 1; //DownstreamEntriesFree
            retval += 1; //OnuToOnuEntriesAllocated
            retval += 1; //OnuToOnuEntriesFree
            retval += 1; //UpstreamLinksCount
            // Each upstream link record is counted as two bytes. This must stay in step with what
            // DestinationRuleBlockUsageLink.Pack writes. Example: three links give 2 + 1 + 1 + 1 +
            // 1 + 1 + 6 = 13 bytes.
            retval += 2 * ( this.UpstreamLinks.Count ); //UpstreamLinks
            return retval;
        }
        /// <summary>
        /// Builds a new response through the property setters, so the copy raises its own change
        /// notifications while it is filled.
        /// </summary>
        public GetDestinationRuleBlockUsageResponse Clone()
        {
            GetDestinationRuleBlockUsageResponse retval = new GetDestinationRuleBlockUsageResponse();

            retval.DestID = this.DestID;
            
            retval.DownstreamEntriesAllocated = this.DownstreamEntriesAllocated;
            
            retval.DownstreamEntriesFree = this.DownstreamEntriesFree;
            
            retval.OnuToOnuEntriesAllocated = this.OnuToOnuEntriesAllocated;
            
            retval.OnuToOnuEntriesFree = this.OnuToOnuEntriesFree;
            
            // The list is cloned instead of shared, so a change to the copy's links leaves the
            // source untouched. The clone keeps the same bounds, which the UpstreamLinks setter
            // requires.
            retval.UpstreamLinks = this.UpstreamLinks.Clone();
            
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    /// <summary>
    /// Class implementing the GetDestinationRuleBlockUsageRequest message
    /// </summary>
    public class GetDestinationRuleBlockUsageRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetDestinationRuleBlockUsageRequest>
    {
        private UInt16 destID;

        /// <summary>
        /// Creates a new GetDestinationRuleBlockUsageRequest and initializes it to the default values
        /// </summary>
        public GetDestinationRuleBlockUsageRequest()
        {
            this.destID = 0;
        }

        /// <summary>
        /// Convenience constructor that sets the Request fields
        /// </summary>
        /// <param name="destID">Target destination ID</param>
        public GetDestinationRuleBlockUsageRequest( UInt16 destID ) : this()
        {
            this.DestID = destID;
        }

        /// <summary>
        /// Target destination ID
        /// </summary>
        public UInt16 DestID
        {
            get { return this.destID; }
            set
            {
                if( value == this.DestID ) return;
                this.destID = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
            }
        }

        /// <summary>
        /// Extra message ID information
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x237; } }

        /// <summary>
        /// Send this message and return information about the result.
        /// </summary>
        /// <param name="olt">OLT communication object for sending the message</param>
        /// <returns>Raw send result information</returns>
        public GetDestinationRuleBlockUsageRequest.SendResult TrySend( OltCommunication olt )
        {
            // A fresh response object is passed in for each send to receive the unpacked reply.
            // SendResult then checks that the reply's DestID matches the request.
            return new GetDestinationRuleBlockUsageRequest.SendResult( 
                olt.Send( this, new GetDestinationRuleBlockUsageResponse() ) );
        }
        /// <summary>
        /// Send this message and throw an exception if there is a failure
        /// </summary>
        /// <param name="olt">OLT communication object for sending the message</param>
        public GetDestinationRuleBlockUsageRequest.SendResult Send( OltCommunication olt )
        {
            // The Send variants wrap the matching TrySend and turn any error recorded in the
            // result into an exception. On success they return the same result.
            GetDestinationRuleBlockUsageRequest.SendResult result = this.TrySend( olt );
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Send this message with a given timeout and return information about the result.
        /// </summary>
        /// <param name="olt">OLT communication object for sending the message</param>
        /// <param name="timeout">Maximum time to wait for a response</param>
        /// <returns>Raw send result information</returns>
        public GetDestinationRuleBlockUsageRequest.SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            return new GetDestinationRuleBlockUsageRequest.SendResult(
                olt.Send( this, new GetDestinationRuleBlockUsageResponse(), timeout ) );
        }
        /// <summary>
        /// Send this message with a given timeout and throw an exception if there is a failure
        /// </summary>
        /// <param name="olt">OLT communication object for sending the message</param>
        /// <param name="timeout">Maximum time to wait for a response</param>
        public GetDestinationRuleBlockUsageRequest.SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            GetDestinationRuleBlockUsageRequest.SendResult result = this.TrySend( olt, timeout );
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Send this message with a given timeout and return information about the result.
        /// </summary>
        /// <param name="olt">OLT communication object for sending the message</param>
        /// <param name="timeoutMs">Maximum time to wait for a response (milliseconds)</param>
        /// <returns>Raw send result information</returns>
        public GetDestinationRuleBlockUsageRequest.SendResult TrySend( OltCommunication olt, Int32 timeoutMs )
        {
            return new GetDestinationRuleBlockUsageRequest.SendResult(
                olt.Send( this, new GetDestinationRuleBlockUsageResponse(), timeoutMs ) );
        }
        /// <summary>
        /// Send this message with a given timeout and throw an exception if there is a failure
        /// </summary>
        /// <param name="olt">OLT communication object for sending the message</param>
        /// <param name="timeoutMs">Maximum time to wait for a response (milliseconds)</param>
        public GetDestinationRuleBlockUsageRequest.SendResult Send( OltCommunication olt, Int32 timeoutMs )
        {
            GetDestinationRuleBlockUsageRequest.SendResult result = this.TrySend( olt, timeoutMs );
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Indicates if this object contains the same values as another
        /// </summary>
        /// <param name="other">Other object to check</param>
        /// <returns>true if the other object's values match the values in this one</returns>
        public Boolean Equals( GetDestinationRuleBlockUsageRequest other )
        {
            if( other == null ) return false;
            if( !this.DestID.Equals( other.DestID ) ) return false;

            return true;
        }

        /// <summary>
        /// Saves the message object in the serialized format
        /// </summary>
        /// <param name="writer">Binary stream to pack the message into</param>
        public override void Pack( BinaryWriter writer )
        {
            writer.Write( this.DestID );
        }
        /// <summary>
        /// Loads the message object from the serialized format
        /// </summary>
        /// <param name="reader">Binary stream to unpack the message from</param>
        public override void Unpack( BinaryReader reader )
        {
            try { this.DestID = reader.ReadUInt16(); }
            catch( Exception ) { throw new MessageUnpackException( "DestID" ); }
        }

        /// <summary>
        /// Finds how long the message part would be in bytes when packed
        /// </summary>
        /// <returns>The length of the message part in bytes once packed</returns>
        public virtual Int32 GetByteLength()
        {
            Int32 retval = 0;
            retval += 2; //DestID
            return retval;
        }
        public GetDestinationRuleBlockUsageRequest Clone()
        {
            GetDestinationRuleBlockUsageRequest retval = new GetDestinationRuleBlockUsageRequest();

            retval.DestID = this.DestID;
            
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region SendResult Class
        /// <summary>
        /// Implements a typed wrapper for message results
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult( OltCommunicationLib.SendMessageResponse result ) : base( result )
            {
                // The check runs only when the send succeeded. A failed or timed-out send has no
                // reliable reply to compare against.
                if( this.IsSuccess )
                {
                    Object requestValue;
                    Object responseValue;

                    // DestID is the ID field that ties a reply to its request. A successful reply
                    // that carries a different DestID is rejected here, so a caller never sees
                    // counts that belong to another destination.
                    requestValue = Request.DestID;
                    responseValue = Response.DestID;
                    // The values are boxed to Object, so Equals compares the two UInt16 values and
                    // not references.
                    if( !requestValue.Equals( responseValue ) )
                    {
                        string failMsg = String.Format( "ID field mismatch! DestID value was {0}, is now {1}", 
                            requestValue, responseValue );
                        // This throws from the constructor, so TrySend can raise it even though
                        // TrySend otherwise reports failures through the result instead of
                        // throwing.
                        throw new IDFieldMismatchException( failMsg );
                    }
                }
            }

            /// <summary>
            /// These hide the base properties with typed casts. The cast is valid because every
            /// send path passes this request type and this response type.
            /// </summary>
            public new GetDestinationRuleBlockUsageRequest Request { get { return ( GetDestinationRuleBlockUsageRequest )base.Request; } }
            public new GetDestinationRuleBlockUsageResponse Response { get { return ( GetDestinationRuleBlockUsageResponse )base.Response; } }
        }
        #endregion
    }
    /// <summary>
    /// Describes the message for tooling: its types, ID, names, category and the fields each side
    /// carries. Both converter lists are empty.
    /// </summary>
    internal class GetDestinationRuleBlockUsageDescriptor : MessageDescriptor
    {
        public GetDestinationRuleBlockUsageDescriptor() 
            : base( typeof( GetDestinationRuleBlockUsageRequest ), typeof( GetDestinationRuleBlockUsageResponse ), 0x237, "GetDestinationRuleBlockUsage", "Get Destination Rule Block Usage", "Gathers how many LUE blocks are taken by destination rules", Categories.Classification ) { }

        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var retval = new IFieldDescriptor[]
            {
                new GetDestinationRuleBlockUsage_IDField_DestIDFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesAllocatedFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesFreeFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_UpstreamLinksCountFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_UpstreamLinksFieldDescriptor(),
            };
            return retval;
        }

        /// <summary>
        /// DestID is the only ID field. It is the value SendResult compares between the request and
        /// the reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var retval = new IFieldDescriptor[]
            {
                new GetDestinationRuleBlockUsage_IDField_DestIDFieldDescriptor(),
            };
            return retval;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var retval = new IFieldDescriptor[]
            {
                new GetDestinationRuleBlockUsage_IDField_DestIDFieldDescriptor(),
            };
            return retval;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var retval = new IFieldDescriptor[]
            {
                new GetDestinationRuleBlockUsage_IDField_DestIDFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesAllocatedFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesFreeFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_UpstreamLinksCountFieldDescriptor(),
                new GetDestinationRuleBlockUsage_Response_UpstreamLinksFieldDescriptor(),
            };
            return retval;
        }
    }
    #region Field Descriptors
    /// <summary>
    /// DestID is present on both the request and the response, so this descriptor reads and writes
    /// it on either one.
    /// </summary>
    internal class GetDestinationRuleBlockUsage_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetDestinationRuleBlockUsageRequest, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_IDField_DestIDFieldDescriptor() : base( "DestID", "Dest I D", "Target destination ID" ) { }
        public override UInt16 GetValue( GetDestinationRuleBlockUsageRequest parent ) { return parent.DestID; }
        public override void SetValue( GetDestinationRuleBlockUsageRequest parent, UInt16 value ) { parent.DestID = value; }

        public override UInt16 GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.DestID; }
        public override void SetValue( GetDestinationRuleBlockUsageResponse parent, UInt16 value ) { parent.DestID = value; }
    }
    internal class GetDestinationRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor : FieldDescriptor<Byte, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_Response_DownstreamEntriesAllocatedFieldDescriptor() : base( "DownstreamEntriesAllocated", "Downstream Entries Allocated", "Downstream entries allocated" ) { }
        public override Byte GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.DownstreamEntriesAllocated; }
        public override void SetValue( GetDestinationRuleBlockUsageResponse parent, Byte value ) { parent.DownstreamEntriesAllocated = value; }
    }
    internal class GetDestinationRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor : FieldDescriptor<Byte, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_Response_DownstreamEntriesFreeFieldDescriptor() : base( "DownstreamEntriesFree", "Downstream Entries Free", "Downstream entries free" ) { }
        public override Byte GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.DownstreamEntriesFree; }
        public override void SetValue( GetDestinationRuleBlockUsageResponse parent, Byte value ) { parent.DownstreamEntriesFree = value; }
    }
    internal class GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesAllocatedFieldDescriptor : FieldDescriptor<Byte, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesAllocatedFieldDescriptor() : base( "OnuToOnuEntriesAllocated", "ONU To ONU Entries Allocated", "ONU-to-ONU entries allocated (downstream stage F rule block)" ) { }
        public override Byte GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.OnuToOnuEntriesAllocated; }
        public override void SetValue( GetDestinationRuleBlockUsageResponse parent, Byte value ) { parent.OnuToOnuEntriesAllocated = value; }
    }
    internal class GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesFreeFieldDescriptor : FieldDescriptor<Byte, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_Response_OnuToOnuEntriesFreeFieldDescriptor() : base( "OnuToOnuEntriesFree", "ONU To ONU Entries Free", "ONU-to-ONU entries free (downstream stage F rule block)" ) { }
        public override Byte GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.OnuToOnuEntriesFree; }
        public override void SetValue( GetDestinationRuleBlockUsageResponse parent, Byte value ) { parent.OnuToOnuEntriesFree = value; }
    }
    internal class GetDestinationRuleBlockUsage_Response_UpstreamLinksCountFieldDescriptor : FieldDescriptor<Byte, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_Response_UpstreamLinksCountFieldDescriptor() : base( "UpstreamLinksCount", "Upstream Links Count", "Number of elements in Upstream Links" ) { }
        /// <summary>
        /// The count is read-only because it comes from the list length. Changing the list changes
        /// it.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }
        public override Byte GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.UpstreamLinksCount; }
    }
    internal class GetDestinationRuleBlockUsage_Response_UpstreamLinksFieldDescriptor : FieldDescriptor<BoundedList<DestinationRuleBlockUsageLink>, GetDestinationRuleBlockUsageResponse>
    {
        public GetDestinationRuleBlockUsage_Response_UpstreamLinksFieldDescriptor() : base( "UpstreamLinks", "Upstream Links", "LUE block usage per link (upstream)" ) { }
        /// <summary>
        /// The list info points at the count descriptor as the field that gives the list length.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<DestinationRuleBlockUsageLink>( null, null, new GetDestinationRuleBlockUsage_Response_UpstreamLinksCountFieldDescriptor(), null ); }
        public override BoundedList<DestinationRuleBlockUsageLink> GetValue( GetDestinationRuleBlockUsageResponse parent ) { return parent.UpstreamLinks; }
        public override void SetValue( GetDestinationRuleBlockUsageResponse parent, BoundedList<DestinationRuleBlockUsageLink> value ) { parent.UpstreamLinks = value; }
    }
    #endregion
}
