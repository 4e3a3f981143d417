/*
 * Defines the request and response messages for reading an OLT link's bridging mode, the
 * descriptor that registers them under message ID 0x23, and a persistent helper that keeps the
 * settings between sends. A caller fills a request's Link, and TrySend hands the request and an
 * empty response to OltCommunication.Send. The nested SendResult then checks that a successful
 * reply carries the same Link. The descriptor exposes field accessors and converters that turn a
 * get request into a set response and a get response into a set request (ID 0x24).
 * OltBridgingModeUtil wraps both directions: TryGet copies a successful reply into its properties,
 * and TrySet sends them.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Constraints;
using Ixnedex.Host.MessageFramework.Filters;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a(n) GetOltBridgingMode request message.
    /// </summary>
    #pragma warning disable 1591 // disables missing xml-comment tag
    public class GetOltBridgingModeRequest : Version1.GetOltBridgingModeRequestBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetOltBridgingModeRequest>
    {
        #region Constructors
        
        public GetOltBridgingModeRequest()
            : base() { }

        /// <summary>
        /// Sets the Link ID field after the parameterless constructor has run.
        /// </summary>
        public GetOltBridgingModeRequest(LogLink link)
            : this()
        {
            Link = link;
        }
        #endregion

        #region Overridden Packing and Unpacking members
        /// <summary>
        /// Packs the message arguments to a binary stream.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // No fields are added beyond the base, so packing is delegated entirely. A field added
            // here would also need matching steps in Unpack, GetByteLength, Clone and Equals, in
            // the same order.
            base.Pack(writer);
        }
        /// <summary>
        /// Unpacks the message arguments from a binary stream.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Returns the length of the data in bytes when packed.
        /// </summary>
        public override int GetByteLength()
        {
            int length = 0;// reset variable to make sure its clean.
            // Starting from zero and adding the base length gives exactly the base's packed size,
            // since this class writes no bytes of its own.
            length += base.GetByteLength();
            return length;
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Request and response report the same ID, 0x23, which is also the ID the descriptor
        /// registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x23; } }

        #endregion

        #region IMessageRequest Members
        /// <summary>
        /// Does not call ThrowErrorExceptions, so errors stay in the returned SendResult for the
        /// caller to inspect. A fresh GetOltBridgingModeResponse is passed for Send to fill. The
        /// SendResult constructor can still throw IDFieldMismatchException when a successful reply
        /// has a different Link.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltBridgingModeResponse()));
		}

        /// <summary>
        /// Same as TrySend, but raises any errors recorded in the result through
        /// ThrowErrorExceptions before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Timeout overload; the TimeSpan is passed through to OltCommunication.Send unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltBridgingModeResponse(), timeout));
		}

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Millisecond overload of TrySend, otherwise identical.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltBridgingModeResponse(), timeoutMs));
		}

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        #endregion
        #region IEquatable<RequestMessageClass> Members

        /// <summary>
        /// Determines whether the specified <see cref="GetOltBridgingModeRequest"/> is structurally equivalent to this <see cref="GetOltBridgingModeRequest"/>.
        /// </summary>
        /// <param name="other"> The <see cref="GetOltBridgingModeRequest"/> to compare with this <see cref="GetOltBridgingModeRequest"/>.</param>
        public bool Equals(GetOltBridgingModeRequest other)
        {
            // A null argument is never equal; otherwise the base comparison alone decides
            // equality.
            if (other == null) return false;

            return base.Equals(other);
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// Returns a deep copy of the <see cref="GetOltBridgingModeRequest"/>.
        /// </summary>
        public GetOltBridgingModeRequest Clone()
        {
            // Only Link is copied, and it is copied through LogLink.Clone rather than by assigning
            // the reference.
            GetOltBridgingModeRequest retVal = new GetOltBridgingModeRequest();
			
            retVal.Link = this.Link.Clone();

            return retVal;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion

		/// <summary>
		/// Converts the current message to its equivalent <see cref="SetOltBridgingModeResponse"/>.
		/// </summary>
        public SetOltBridgingModeResponse ToSetResponse()
		{
			// Only the cloned Link ID field is carried over to the set response.
			SetOltBridgingModeResponse retVal = new SetOltBridgingModeResponse();
			retVal.Link = Link.Clone();// ID Field
			return retVal;
		}

        #region Nested classes
        /// <summary>
        /// The result of sending a <see cref="GetOltBridgingModeRequest"/> using <see cref="GetOltBridgingModeRequest.TrySend"/>
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Enforces the ID-field rule: when the send succeeded, the response's Link must equal
            /// the request's Link, or construction throws IDFieldMismatchException with both values
            /// in the message. Failed sends skip the check because of the short-circuit &amp;&amp;,
            /// so their Response is never cast or read here.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !((GetOltBridgingModeRequest)Request).Link.Equals(((GetOltBridgingModeResponse)Response).Link))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", ((GetOltBridgingModeRequest)Request).Link, ((GetOltBridgingModeResponse)Response).Link));
            }

            /// <summary>
            /// Hides the base property so callers get the request as a GetOltBridgingModeRequest
            /// without casting.
            /// </summary>
            new public GetOltBridgingModeRequest Request { get { return (GetOltBridgingModeRequest)base.Request; } }

            new public GetOltBridgingModeResponse Response { get { return (GetOltBridgingModeResponse)base.Response; } }
        }
        #endregion
    }
    /// <summary>
    /// Represents a(n) GetOltBridgingMode response message.
    /// </summary>
    public class GetOltBridgingModeResponse : Version1.GetOltBridgingModeResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetOltBridgingModeResponse>
    {
        #region Constructors
        
        public GetOltBridgingModeResponse()
            : base() { }
        #endregion

        #region Overridden Packing and Unpacking members
        /// <summary>
        /// Packs the message arguments to a binary stream.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// Unpacks the message arguments from a binary stream.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Returns the length of the data in bytes when packed.
        /// </summary>
        public override int GetByteLength()
        {
            int length = 0;// reset variable to make sure its clean.
            length += base.GetByteLength();
            return length;
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Same ID, 0x23, as the request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x23; } }

        #endregion

        #region IEquatable<ResponseMessageClass> Members

        /// <summary>
        /// Determines whether the specified <see cref="GetOltBridgingModeResponse"/> is structurally equivalent to this <see cref="GetOltBridgingModeResponse"/>.
        /// </summary>
        /// <param name="other"> The <see cref="GetOltBridgingModeResponse"/> to compare with this <see cref="GetOltBridgingModeResponse"/>.</param>
        public bool Equals(GetOltBridgingModeResponse other)
        {
            if (other == null) return false;

            // A null argument is never equal; otherwise the base comparison alone decides.
            return base.Equals(other);
        }

        #endregion

		#region ICloneable
        /// <summary>
        /// Returns a deep copy of the <see cref="GetOltBridgingModeResponse"/>.
        /// </summary>
        public GetOltBridgingModeResponse Clone()
        {
            // All three response fields are copied: Link through LogLink.Clone, and the two value
            // fields by assignment.
            GetOltBridgingModeResponse retVal = new GetOltBridgingModeResponse();
			
            retVal.Link = this.Link.Clone();
            retVal.BridgingType = this.BridgingType;
            retVal.MacTableEntryLimit = this.MacTableEntryLimit;

            return retVal;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion

		/// <summary>
		/// Converts the current message to its equivalent <see cref="SetOltBridgingModeRequest"/>.
		/// </summary>
        public SetOltBridgingModeRequest ToSetRequest()
		{
			// All three fields move across, so a value just read can be written back with a set
			// request.
			SetOltBridgingModeRequest retVal = new SetOltBridgingModeRequest();
			retVal.Link = Link.Clone();// ID Field
			retVal.BridgingType = BridgingType;
			retVal.MacTableEntryLimit = MacTableEntryLimit;
			return retVal;
		}
    }
    
    #region Descriptors

    /// <summary>
    /// Registers the request and response types under ID 0x23 with their display names, description
    /// and category, and lists which fields belong to each side.
    /// </summary>
    class GetOltBridgingModeDescriptor : MessageDescriptor
    {
        public GetOltBridgingModeDescriptor()
            : base(typeof(GetOltBridgingModeRequest), typeof(GetOltBridgingModeResponse), 0x23, "GetOltBridgingMode", "Get OLT Bridging Mode", "Control the bridging mode of an OLT link", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read of the property builds a new array. Its single converter maps a get
                // request to a Set OLT Bridging Mode response with ID 0x24 through ToSetResponse.
                return new IMessageConverter[]
                       {
                           new MessageConverter<GetOltBridgingModeRequest,SetOltBridgingModeResponse>("Set OLT Bridging Mode Response", 0x24, ToSetResponse)
                       };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converter in the other direction: a get response becomes a set request that
                // carries the same three fields.
                return new IMessageConverter[]
                       {
                           new MessageConverter<GetOltBridgingModeResponse,SetOltBridgingModeRequest>("Set OLT Bridging Mode Request", 0x24, ToSetRequest)
                       };
            }
        }

        /// <summary>
        /// Static adapters let the converters take a method group; each one forwards to the
        /// instance conversion on the source message.
        /// </summary>
        private static SetOltBridgingModeResponse ToSetResponse(GetOltBridgingModeRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOltBridgingModeRequest ToSetRequest(GetOltBridgingModeResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// All fields is the union of the request and response lists; Link appears once, although
        /// both sides carry it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
                        new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(),
                        new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor()
                   };
        }

        /// <summary>
        /// Link is the only ID field, and it is the value that SendResult compares between request
        /// and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOltBridgingMode_IDField_LinkFieldDescriptor()
                   };
        }

        /// <summary>
        /// A get request carries only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOltBridgingMode_IDField_LinkFieldDescriptor()
                   };
        }

        /// <summary>
        /// The response repeats Link and adds BridgingType and MacTableEntryLimit.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
                        new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(),
                        new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor()
                   };
        }
    }
    
    /// <summary>
    /// Link exists on both the request base and the response base, so this descriptor has a getter
    /// and a setter for each.
    /// </summary>
    class GetOltBridgingMode_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, GetOltBridgingModeRequestBase, GetOltBridgingModeResponseBase>
    {
        public GetOltBridgingMode_IDField_LinkFieldDescriptor() : base("Link", "Link", "Target OLT link") { }
        public override LogLink GetValue(GetOltBridgingModeRequestBase parent) { return parent.Link; }
        public override void SetValue(GetOltBridgingModeRequestBase parent, LogLink value) { parent.Link = value; }
        public override LogLink GetValue(GetOltBridgingModeResponseBase parent) { return parent.Link; }
        public override void SetValue(GetOltBridgingModeResponseBase parent, LogLink value) { parent.Link = value; }
    }

    /// <summary>
    /// Response-only field, so it has accessors for the response base alone.
    /// </summary>
    class GetOltBridgingMode_Response_BridgingTypeFieldDescriptor : FieldDescriptor<OltBridgingType, GetOltBridgingModeResponseBase>
    {
        public GetOltBridgingMode_Response_BridgingTypeFieldDescriptor() : base("BridgingType", "Bridging Type", "Bridging mode for the link") { }
        public override OltBridgingType GetValue(GetOltBridgingModeResponseBase parent) { return parent.BridgingType; }
        public override void SetValue(GetOltBridgingModeResponseBase parent, OltBridgingType value) { parent.BridgingType = value; }
    }
     
    /// <summary>
    /// Response-only unsigned 16-bit field, with a range of 0 to 65535.
    /// </summary>
    class GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor : FieldDescriptor<UInt16, GetOltBridgingModeResponseBase>
    {
        public GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor() : base("MacTableEntryLimit", "MAC Table Entry Limit", "MAC table entry limit") { }
        public override UInt16 GetValue(GetOltBridgingModeResponseBase parent) { return parent.MacTableEntryLimit; }
        public override void SetValue(GetOltBridgingModeResponseBase parent, UInt16 value) { parent.MacTableEntryLimit = value; }
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Provides an easy way to update and recreate an OLT link's bridging mode.
    /// </summary>
    public class OltBridgingModeUtil : PackableNotifyBase, ICloneable, IEquatable<OltBridgingModeUtil>
    {
        #region Private Members

        /// <summary>
        /// Connection used by TryGet and TrySet. It is null after the parameterless constructor and
        /// can be replaced through ReInitializeOltConnection.
        /// </summary>
        private OltCommunication olt;

		private LogLink link;
        private OltBridgingType bridgingType;
        private UInt16 macTableEntryLimit;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new <see cref="OltBridgingModeUtil"/> with default parameter values.
        /// </summary>
        public OltBridgingModeUtil(OltCommunication olt)
        {
            // Defaults are a new LogLink, SimpleBridged and a limit of 0. They are assigned to the
            // fields directly, so no PropertyChanged fires during construction.
            ReInitializeOltConnection(olt);
			link = new LogLink();
			bridgingType = OltBridgingType.SimpleBridged;
            macTableEntryLimit = (UInt16) 0;
        }
        /// <summary>
        /// Initializes a new <see cref="OltBridgingModeUtil"/> with default parameter values.
        /// </summary>
        public OltBridgingModeUtil() : this(null) { }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or Sets the 'link' field.
        /// </summary>
        public LogLink Link
        {
            get { return link; }
            set
            {
                // An equal value returns without raising PropertyChanged. Null is rejected with
                // ArgumentNullException, so link stays non-null after construction.
                if (value == Link) return;
                if (value == null) throw new System.ArgumentNullException();
                link = (LogLink) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
		
        /// <summary>
        /// Gets or Sets the 'bridgingType' field.
        /// </summary>
        public OltBridgingType BridgingType
        {
            get { return bridgingType; }
            set
            {
                // Same early-return rule; the enum compares by value.
                if (value == BridgingType) return;
                bridgingType = (OltBridgingType) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BridgingType"));
            }
        }
		
        /// <summary>
        /// Gets or Sets the 'macTableEntryLimit' field.
        /// </summary>
        public UInt16 MacTableEntryLimit
        {
            get { return macTableEntryLimit; }
            set
            {
                // Same early-return rule for the 16-bit limit.
                if (value == MacTableEntryLimit) return;
                macTableEntryLimit = (UInt16) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MacTableEntryLimit"));
            }
        }
		
        #endregion

        #region Methods
        /// <summary>
        /// Replaces only the connection; the stored settings are kept, and later sends use the new
        /// connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a 'Get OLT Bridging Mode' message.
        /// </summary>
        public void Get()
        {
            // Unlike TryGet, this raises the errors recorded in the result.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// <inheritdoc cref="Version1.GetOltBridgingModeRequest.TrySend"/>
        /// </summary>
        public GetOltBridgingModeRequest.SendResult TryGet()
        {
            // Only Link is sent; the bridging settings come back in the reply.
            GetOltBridgingModeRequest request = new GetOltBridgingModeRequest();

            request.Link = Link;
			

            // Uses the stored connection, so a non-null one must have been supplied by the
            // constructor or by ReInitializeOltConnection before this call.
            GetOltBridgingModeRequest.SendResult result = request.TrySend(olt);

            // Properties change only on success, and through their setters, so PropertyChanged
            // fires for each value that differs. A failed get leaves the object as it was.
            if (result.IsSuccess)
            {
				Link = result.Response.Link;
                BridgingType = result.Response.BridgingType;
                MacTableEntryLimit = result.Response.MacTableEntryLimit;
            }
            return result;
        }
        /// <summary>
        /// Sends a 'Set OLT Bridging Mode' message using this object.
        /// </summary>
        public void Set()
        {
            // Unlike TrySet, this raises the errors recorded in the result.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// <inheritdoc cref="Version1.SetOltBridgingModeRequest.TrySend"/>
        /// </summary>
        public SetOltBridgingModeRequest.SendResult TrySet()
        {
            // All three current settings are sent.
            SetOltBridgingModeRequest request = new SetOltBridgingModeRequest();

            request.Link = Link;
			request.BridgingType = BridgingType;
			request.MacTableEntryLimit = MacTableEntryLimit;
			

            SetOltBridgingModeRequest.SendResult result = request.TrySend(olt);

            // The set reply refreshes only Link; BridgingType and MacTableEntryLimit keep the
            // values that were sent.
            if (result.IsSuccess)
            {
				Link = result.Response.Link;
            }
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a clone of the <see cref="OltBridgingModeUtil"/> object.
        /// </summary>
        public OltBridgingModeUtil Clone()
        {
            // The copy shares the same OltCommunication reference. Link is cloned, and the value
            // fields are assigned through the copy's setters.
            OltBridgingModeUtil retVal = new OltBridgingModeUtil(olt);
			
            retVal.Link = this.Link.Clone();
            retVal.BridgingType = this.BridgingType;
            retVal.MacTableEntryLimit = this.MacTableEntryLimit;

            return retVal;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        public bool Equals(OltBridgingModeUtil other)
        {
            // The connection is not compared, so two helpers on different connections with the
            // same three values are equal.
            if (other == null) return false;
			
            if (this.Link.Equals(other.Link)
                && this.BridgingType.Equals(other.BridgingType)
                && this.MacTableEntryLimit.Equals(other.MacTableEntryLimit))
                return true;

            return false;
        }
		
        #region Packable Methods

        public override void Pack(System.IO.BinaryWriter writer)
        {

			// Wire order is Link, then one byte of BridgingType, then MacTableEntryLimit as two
			// bytes. BinaryWriter writes the UInt16 little-endian, so a limit of 300 (0x012C)
			// becomes 0x2C followed by 0x01. Unpack reads the values back in the same order.
			Link.Pack(writer);
            // The enum is cast to a single byte on the wire.
            writer.Write((byte)BridgingType);
            writer.Write(MacTableEntryLimit);

        }

        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                // Link is filled in place. Only MessageUnpackException is caught, and it is
                // rethrown with "Link" and the inner FailurePath; other exception types from
                // LogLink.Unpack pass through unchanged.
                Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Link", e.FailurePath);
            }

            try
            {
                // Any byte is cast to the enum without a range check. If the stream runs out,
                // ReadByte throws, and that becomes a MessageUnpackException naming BridgingType.
                BridgingType = (OltBridgingType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BridgingType");
            }

            try
            {
                // Reads two bytes; a shorter stream produces a MessageUnpackException naming
                // MacTableEntryLimit. Fields read before a failure keep their new values.
                MacTableEntryLimit = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MacTableEntryLimit");
            }
        }

        #endregion
    }
    #pragma warning restore 1591 // restores missing xml-comment tag warning
}
