using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The GetTelbezoKeyExchangeTimerLegacyRequest message (0xe6) from the Host Interface Users Guide:
    ///
    /// Request the current timer parameter used for TELBEZO encryption key exchange
    /// </summary>
    public sealed class GetTelbezoKeyExchangeTimerLegacyRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoKeyExchangeTimerLegacyRequest>
    {
        /// <summary>
        /// Always non-null: the constructor assigns a fresh MacAddress and the TargetLink setter
        /// rejects null.
        /// </summary>
        private MacAddress targetLink;
        /// <summary>
        /// Constructs a new, mostly empty GetTelbezoKeyExchangeTimerLegacyRequest. You will need to fill in any required fields.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyRequest()
        {
            // Starting with an empty address instead of null lets Pack, Equals and Clone call into
            // TargetLink on a freshly built request without a null check.
            targetLink = new MacAddress();
            return;
        }

        /// <summary>
        /// Constructs a fully specified GetTelbezoKeyExchangeTimerLegacyRequest, taking one paramater per field.
        /// </summary>
        /// <param name="targetLink">The value for the TargetLink field.</param>
        public GetTelbezoKeyExchangeTimerLegacyRequest( MacAddress targetLink)
            : this()
        {
            // Goes through the property so a null argument throws ArgumentNullException here, not
            // later during Pack.
            TargetLink = targetLink;
            return;
        }

        /// <summary>
        /// Gets and sets the TargetLink field. This field is MAC address of the remote
        /// link's endpoint.
        /// </summary>
        /// <value>The TargetLink value.</value>
        public MacAddress TargetLink
        {
            get
            {
                return targetLink;
            }
            set
            {
                // A null link would break Pack, Equals, Clone and the ID check in SendResult, so
                // it is refused at assignment.
                if (value == (MacAddress)null) {
                    throw new ArgumentNullException();
                }
                targetLink = value;
            }
        }

        #region Method Implementations

        #region IMessageMetadata methods
        /// <summary>
        /// 230 is 0xe6. The request and GetTelbezoKeyExchangeTimerLegacyResponse report the same ID,
        /// and the Set pair uses 231, so changing it here means changing both halves and the
        /// descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 230; } }

        #endregion

        #region Send methods

        /// <summary>
        /// Sends this GetTelbezoKeyExchangeTimerLegacyRequest request with the OLT,
        /// automatically generating the GetTelbezoKeyExchangeTimerLegacyResponse parameter.
        /// </summary>
        /// <param name="olt">The on OLT through which to send this request.</param>
        public SendResult                        Send( OltCommunication olt )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new GetTelbezoKeyExchangeTimerLegacyResponse() ) );
        }

        /// <summary>
        /// Sends this GetTelbezoKeyExchangeTimerLegacyRequest request with the OLT,
        /// automatically generating the GetTelbezoKeyExchangeTimerLegacyResponse parameter.
        /// </summary>
        /// <param name="olt">The OLT through which to send this request.</param>
        /// <param name="timeout">The length of time to wait for the OLT to send a legitimate response. 
        /// If this timeout expires, an exception will be generated.</param>
        public SendResult                        Send( OltCommunication olt, TimeSpan timeout )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new GetTelbezoKeyExchangeTimerLegacyResponse(), timeout ) );
        }

        /// <summary>
        /// Sends this GetTelbezoKeyExchangeTimerLegacyRequest request with the OLT,
        /// automatically generating the GetTelbezoKeyExchangeTimerLegacyResponse parameter.
        /// </summary>
        /// <param name="olt">The OLT through which to send this request.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for the OLT to send a legitimate response. 
        /// If this timeout expires, an exception will be generated.</param>
        public SendResult                        Send( OltCommunication olt, int timeoutMs )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new GetTelbezoKeyExchangeTimerLegacyResponse(), timeoutMs ) );
        }

        #endregion

        #region Equality Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/>.
        /// </summary>
        /// <param name="other">The <see cref="System.Object"/> to compare with the current <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/>; otherwise, <c>false</c>.</returns>
        public bool                              Equals( GetTelbezoKeyExchangeTimerLegacyRequest other )
        {
            if ((object) other == null) {
                return false;
            }

            // TargetLink is the only field, so two requests for the same link compare equal.
            if (!TargetLink.Equals( other.TargetLink )) return false;

            return true;
        }

        #endregion

        #region ByteFormat methods
        /// <summary>
        /// Packs a GetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which the packed data will be placed.
        /// The writer's endianness determines the format of the data.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="writer"/> is <c>null</c>, e.g. there is no destination for the packed data.</exception>
        public override void                     Pack( BinaryWriter writer )
        {
            // Wire layout is the 6-byte link address only. It must stay in step with Unpack and
            // GetByteLength.
            TargetLink.Pack( writer );
        }

        /// <summary>
        /// Unpacks a GetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        /// <param name="reader">The BinaryReader providing the packed data.
        /// The reader's endianness determines the format the data is expected to be in.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="reader"/> is <c>null</c>, e.g. there is no source of data to unpack.</exception>
        public override void                     Unpack( BinaryReader reader )
        {
            // Reads into the existing TargetLink object instead of replacing it, mirroring Pack
            // field for field.
            TargetLink.Unpack( reader );
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this GetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        public int                               GetByteLength()
        {
            // Must equal what Pack writes. This request is one 6-byte MAC address, so the total is
            // 6.
            int           byteCount = 0;
            // Six bytes for the TargetLink MAC address.
            byteCount += 6;
            return byteCount;
        }
        #endregion

        #region Clone methods

        /// <summary>
        /// Creates a deep copy of this GetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        /// <returns>A new GetTelbezoKeyExchangeTimerLegacyRequest that is a deep copy of this one.</returns>
        public GetTelbezoKeyExchangeTimerLegacyRequest       Clone()
        {
            GetTelbezoKeyExchangeTimerLegacyRequest obj = new GetTelbezoKeyExchangeTimerLegacyRequest();
            // The address is cloned so editing the copy's link cannot change this request's link
            // through a shared object.
            obj.TargetLink = TargetLink.Clone();
            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Converts the GetTelbezoKeyExchangeTimerLegacyRequest into a SetTelbezoKeyExchangeTimerLegacyResponse with matching values.
        /// </summary>
        /// <returns>A SetTelbezoKeyExchangeTimerLegacyResponse with the same field values as this GetTelbezoKeyExchangeTimerLegacyRequest.</returns>
        public SetTelbezoKeyExchangeTimerLegacyResponse ToSetResponse()
        {
            // A Get request and a Set response carry the same single field, TargetLink, so the
            // conversion copies just that.
            SetTelbezoKeyExchangeTimerLegacyResponse retVal = new SetTelbezoKeyExchangeTimerLegacyResponse();
            // Cloned so the new response does not share its address object with this request.
            retVal.TargetLink = TargetLink.Clone();
            return retVal;
        }
        /// <summary>
        /// Wraps the raw send result with typed Request and Response and checks that the OLT
        /// answered for the link that was asked about.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Construction throws when the reply is for another link, so a caller never receives a
            /// successful result with a mismatched TargetLink.
            /// </summary>
            internal SendResult( SendMessageResponse result ) :
                base(result)
            {
                // Only checked on success, because a failed exchange may carry a response whose
                // fields were never filled in.
                if (IsSuccess && (!Request.TargetLink.Equals( Response.TargetLink ))) {
                    throw new IDFieldMismatchException( string.Format( "ID field mismatch! TargetLink value was {0}, is now {1}",
                    Request.TargetLink, Response.TargetLink ) );
                }
            }

            /// <summary>
            /// Hides the base property with the concrete type. The cast holds because Send always
            /// passes this request.
            /// </summary>
            public new GetTelbezoKeyExchangeTimerLegacyRequest  Request
            {
                get
                {
                    return (GetTelbezoKeyExchangeTimerLegacyRequest) base.Request;
                }
            }

            /// <summary>
            /// The cast holds because Send always supplies a GetTelbezoKeyExchangeTimerLegacyResponse
            /// as the response object.
            /// </summary>
            public new GetTelbezoKeyExchangeTimerLegacyResponse Response
            {
                get
                {
                    return (GetTelbezoKeyExchangeTimerLegacyResponse) base.Response;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The GetTelbezoKeyExchangeTimerLegacyResponse (0xe6) message. This message is received from the OLT
    /// in response to an GetTelbezoKeyExchangeTimerLegacyRequest.
    /// </summary>
    public sealed class GetTelbezoKeyExchangeTimerLegacyResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoKeyExchangeTimerLegacyResponse>
    {
        /// <summary>
        /// Identifies the link the timer belongs to; SendResult compares it against the request's
        /// link.
        /// </summary>
        private MacAddress targetLink;
        /// <summary>
        /// Seconds between key exchanges, from 0 to 65535; 0 turns churning off. For example, 3600
        /// means one exchange per hour.
        /// </summary>
        private ushort timer;
        /// <summary>
        /// Constructs a new, mostly empty GetTelbezoKeyExchangeTimerLegacyResponse. You will need to fill in any required fields.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyResponse()
        {
            // Non-null default so Unpack can fill the address in place.
            targetLink = new MacAddress();
            // A fresh response reads as churning disabled until Unpack or a caller sets Timer.
            timer = 0;
            return;
        }

        /// <summary>
        /// Gets and sets the TargetLink field. This field is MAC address of the remote
        /// link's endpoint.
        /// </summary>
        /// <value>The TargetLink value.</value>
        public MacAddress TargetLink
        {
            get
            {
                return targetLink;
            }
            set
            {
                // A null link would break Pack, Equals, Clone and the ID check, so it is refused
                // at assignment.
                if (value == (MacAddress)null) {
                    throw new ArgumentNullException();
                }
                targetLink = value;
            }
        }

        /// <summary>
        /// Gets and sets the Timer field. This field is  Seconds
        /// between key exchanges -- set to 0 to disable churning
        /// </summary>
        /// <value>The Timer value.</value>
        public ushort Timer
        {
            get
            {
                return timer;
            }
            set
            {
                // Any ushort is accepted with no range check; the meaning of 0 (disabled) is
                // carried only by the field description.
                timer = value;
            }
        }

        #region Method Implementations

        #region IMessageMetadata methods
        /// <summary>
        /// Same ID as GetTelbezoKeyExchangeTimerLegacyRequest (230, 0xe6), so the request and its reply
        /// are matched as one message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 230; } }

        #endregion

        #region Equality Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="GetTelbezoKeyExchangeTimerLegacyResponse"/>.
        /// </summary>
        /// <param name="other">The <see cref="System.Object"/> to compare with the current <see cref="GetTelbezoKeyExchangeTimerLegacyResponse"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="GetTelbezoKeyExchangeTimerLegacyResponse"/>; otherwise, <c>false</c>.</returns>
        public bool                              Equals( GetTelbezoKeyExchangeTimerLegacyResponse other )
        {
            if ((object) other == null) {
                return false;
            }

            // Both the link and the timer must match for two responses to be equal.
            if (!TargetLink.Equals( other.TargetLink )) return false;

            if (!Timer.Equals( other.Timer )) return false;

            return true;
        }

        #endregion

        #region ByteFormat methods
        /// <summary>
        /// Packs a GetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which the packed data will be placed.
        /// The writer's endianness determines the format of the data.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="writer"/> is <c>null</c>, e.g. there is no destination for the packed data.</exception>
        public override void                     Pack( BinaryWriter writer )
        {
            // Layout is the 6-byte link followed by the 2-byte timer. Unpack and GetByteLength
            // depend on this order.
            TargetLink.Pack( writer );
            // Writes the ushort as two bytes, accounting for the 2 added in GetByteLength.
            writer.Write( Timer );
        }

        /// <summary>
        /// Unpacks a GetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        /// <param name="reader">The BinaryReader providing the packed data.
        /// The reader's endianness determines the format the data is expected to be in.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="reader"/> is <c>null</c>, e.g. there is no source of data to unpack.</exception>
        public override void                     Unpack( BinaryReader reader )
        {
            // Same order as Pack: the address first, then the timer.
            TargetLink.Unpack( reader );
            // Consumes exactly two bytes. A reply shorter than 8 bytes makes the reader throw at
            // the end of its stream.
            Timer = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this GetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        public int                               GetByteLength()
        {
            // Must match Pack: 6 for the MAC plus 2 for the ushort timer gives 8.
            int           byteCount = 0;
            byteCount += 6;
            byteCount += 2;
            return byteCount;
        }
        #endregion

        #region Clone methods

        /// <summary>
        /// Creates a deep copy of this GetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        /// <returns>A new GetTelbezoKeyExchangeTimerLegacyResponse that is a deep copy of this one.</returns>
        public GetTelbezoKeyExchangeTimerLegacyResponse      Clone()
        {
            GetTelbezoKeyExchangeTimerLegacyResponse obj = new GetTelbezoKeyExchangeTimerLegacyResponse();
            // The address is deep-copied. Timer is a value type, so a plain assignment already
            // copies it.
            obj.TargetLink = TargetLink.Clone();
            obj.Timer = Timer;
            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Converts the GetTelbezoKeyExchangeTimerLegacyResponse into a SetTelbezoKeyExchangeTimerLegacyRequest with matching values.
        /// </summary>
        /// <returns>A SetTelbezoKeyExchangeTimerLegacyRequest with the same field values as this GetTelbezoKeyExchangeTimerLegacyResponse.</returns>
        public SetTelbezoKeyExchangeTimerLegacyRequest ToSetRequest()
        {
            // A Get response holds the same fields as a Set request, so a value read back can be
            // sent again unchanged, for example to restore an earlier timer.
            SetTelbezoKeyExchangeTimerLegacyRequest retVal = new SetTelbezoKeyExchangeTimerLegacyRequest();
            retVal.TargetLink = TargetLink.Clone();
            retVal.Timer = Timer;
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// Describes the GetTelbezoKeyExchangeTimerLegacy message and its contents to the GUI.
    ///
    /// This message is used to discover the current timer parameter used for TELBEZO encryption key exchange on the ONU.
    /// </summary>
    internal sealed class GetTelbezoKeyExchangeTimerLegacyDescriptor : MessageDescriptor
    {
        #region Friendly Fields

        /// <summary>
        /// The syntax descriptor for the TargetLink field.
        /// </summary>
        private sealed class TargetLinkIDFieldDescriptor :
            FieldDescriptor<MacAddress>
        {
            /// <summary>
            /// The four text members below are what the generic interface shows for this field;
            /// ShortName is the key, the others are labels.
            /// </summary>
            public override string            ShortName       {
                get { return "TargetLink"; } }
            public override string            LongName        {
                get { return "Target Link"; } }
            public override string            Description     {
                get { return "Target link MAC address"; } }

            public override MacAddress       GetValue( object parent )
            {
                // A null parent is reported as ArgumentNullException, separately from a parent of
                // the wrong type.
                if (parent == null) {
                    throw new ArgumentNullException( "parent" );
                }

                // TargetLink exists on all four Get and Set types, so this one descriptor reads it
                // from whichever part it is given.
                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    return ((GetTelbezoKeyExchangeTimerLegacyRequest) parent).TargetLink;
                }

                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetTelbezoKeyExchangeTimerLegacyResponse) parent).TargetLink;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetTelbezoKeyExchangeTimerLegacyRequest) parent).TargetLink;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    return ((SetTelbezoKeyExchangeTimerLegacyResponse) parent).TargetLink;
                }

                // Reached only for a parent that is none of the four key-exchange timer message
                // types.
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void             SetValue( object parent, MacAddress value )
            {
                if (parent == null) {
                    throw new ArgumentNullException( "parent" );
                }

                // Assignment goes through each type's setter, so a null value still throws
                // ArgumentNullException.
                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoKeyExchangeTimerLegacyRequest) parent).TargetLink = value;
                    return;
                }

                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoKeyExchangeTimerLegacyResponse) parent).TargetLink = value;
                    return;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetTelbezoKeyExchangeTimerLegacyRequest) parent).TargetLink = value;
                    return;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetTelbezoKeyExchangeTimerLegacyResponse) parent).TargetLink = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// The syntax descriptor for the Timer field.
        /// </summary>
        private sealed class TimerResponseFieldDescriptor :
            FieldDescriptor<ushort>
        {
            public override string            ShortName       {
                get { return "Timer"; } }
            public override string            LongName        {
                get { return "Timer"; } }
            public override string            Description     {
                get { return "Seconds between key exchanges -- set to 0 to disable churning"; } }

            public override ushort           GetValue( object parent )
            {
                if (parent == null) {
                    throw new ArgumentNullException( "parent" );
                }

                // Only the Get response and the Set request carry Timer, so just those two types
                // are accepted.
                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetTelbezoKeyExchangeTimerLegacyResponse) parent).Timer;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetTelbezoKeyExchangeTimerLegacyRequest) parent).Timer;
                }

                // A Get request or a Set response lands here, since neither has a Timer field.
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void             SetValue( object parent, ushort value )
            {
                if (parent == null) {
                    throw new ArgumentNullException( "parent" );
                }

                // Same two types as GetValue; any other parent throws below.
                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoKeyExchangeTimerLegacyResponse) parent).Timer = value;
                    return;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetTelbezoKeyExchangeTimerLegacyRequest) parent).Timer = value;
                    return;
                }

                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        #endregion

        #region Method Implementations
        public override Type             RequestType
        {
            get
            {
                return typeof(GetTelbezoKeyExchangeTimerLegacyRequest);
            }
        }
        public override Type             ResponseType
        {
            get
            {
                return typeof(GetTelbezoKeyExchangeTimerLegacyResponse);
            }
        }
        /// <summary>
        /// Must equal the 230 reported by both message classes. The Set converters below target
        /// 231.
        /// </summary>
        public override ushort           MessageID {     get { return 230; } }     public override string           ShortName       {
            get { return "GetTelbezoKeyExchangeTimerLegacy"; } }
        public override string           LongName        {
            get { return "TELBEZO Get Key Exchange Timer (Legacy)"; } }
        public override string           Description     {
            get { return "Manage TELBEZO key exchange timer parameters"; } }
        public override ICategory        Category        {
            get { return Categories.Telbezo; } }
        public override MessageOptions   Options         {
            get { return MessageOptions.DownloadAndUpload; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Offers the request as a Set response, because both hold only TargetLink.
                return new IMessageConverter[] {
                    // Convert a GetTelbezoKeyExchangeTimerLegacyRequest into a SetTelbezoKeyExchangeTimerLegacyResponse:
                    new MessageConverter<GetTelbezoKeyExchangeTimerLegacyRequest,SetTelbezoKeyExchangeTimerLegacyResponse>(
                        "To TELBEZO Set Key Exchange Timer (Legacy) Response", 231,
                            new MessagePartConverter<GetTelbezoKeyExchangeTimerLegacyRequest,SetTelbezoKeyExchangeTimerLegacyResponse>( ToSetResponse ) )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Offers a read-back response as a Set request with the same link and timer. 231
                // is the Set message ID.
                return new IMessageConverter[] {
                    // Convert a GetTelbezoKeyExchangeTimerLegacyResponse into a SetTelbezoKeyExchangeTimerLegacyRequest:
                    new MessageConverter<GetTelbezoKeyExchangeTimerLegacyResponse,SetTelbezoKeyExchangeTimerLegacyRequest>(
                        "To TELBEZO Set Key Exchange Timer (Legacy) Request", 231,
                            new MessagePartConverter<GetTelbezoKeyExchangeTimerLegacyResponse,SetTelbezoKeyExchangeTimerLegacyRequest>( ToSetRequest ) ) };
            }
        }

        private static SetTelbezoKeyExchangeTimerLegacyResponse      ToSetResponse( GetTelbezoKeyExchangeTimerLegacyRequest source )
        {
            return source.ToSetResponse();
        }

        private static SetTelbezoKeyExchangeTimerLegacyRequest       ToSetRequest( GetTelbezoKeyExchangeTimerLegacyResponse source )
        {
            return source.ToSetRequest();
        }

        #region Field Descriptor Methods
        /// <summary>
        /// Lists every field of the message: TargetLink followed by Timer.
        /// </summary>
        public override IEnumerable<IFieldDescriptor>   GetAllFields()
        {
            return new IFieldDescriptor[] {
                // Add descriptors for all fields
                new TargetLinkIDFieldDescriptor(), new TimerResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetLink is the ID field, the same value SendResult checks between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor>   GetIDFields()
        {
            return new IFieldDescriptor[] {
                // Add descriptors for ID fields
                new TargetLinkIDFieldDescriptor() };
        }

        /// <summary>
        /// The request carries only the link, so Timer is left out here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor>   GetRequestFields()
        {
            return new IFieldDescriptor[] {
                // Add descriptors for request fields
                new TargetLinkIDFieldDescriptor() };
        }

        /// <summary>
        /// The reply adds Timer to the link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor>   GetResponseFields()
        {
            return new IFieldDescriptor[] {
                // Add descriptors for response fields
                new TargetLinkIDFieldDescriptor(), new TimerResponseFieldDescriptor() };
        }

        #endregion // Field Descriptor Methods
        #endregion
    }
}
