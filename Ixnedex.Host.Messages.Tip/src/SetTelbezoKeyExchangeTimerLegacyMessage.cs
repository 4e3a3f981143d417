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
    /// The SetTelbezoKeyExchangeTimerLegacyRequest message (0xe7) from the Host Interface Users Guide:
    ///
    /// Set the current timer parameter used for TELBEZO encryption key exchange
    /// </summary>
    public sealed class SetTelbezoKeyExchangeTimerLegacyRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetTelbezoKeyExchangeTimerLegacyRequest>
    {
        /// <summary>
        /// Always non-null; see the constructor and setter.
        /// </summary>
        private MacAddress targetLink;
        /// <summary>
        /// Seconds between key exchanges; 0 disables churning. For example, 600 asks for a new key
        /// every ten minutes.
        /// </summary>
        private ushort timer;
        /// <summary>
        /// Constructs a new, mostly empty SetTelbezoKeyExchangeTimerLegacyRequest. You will need to fill in any required fields.
        /// </summary>
        public SetTelbezoKeyExchangeTimerLegacyRequest()
        {
            // Non-null default so Pack and Clone work on a request built with the empty
            // constructor.
            targetLink = new MacAddress();
            // A request left at its default sends 0, which switches churning off rather than
            // leaving the timer unchanged.
            timer = 0;
            return;
        }

        /// <summary>
        /// Constructs a fully specified SetTelbezoKeyExchangeTimerLegacyRequest, taking one paramater per field.
        /// </summary>
        /// <param name="targetLink">The value for the TargetLink field.</param>
        /// <param name="timer">The value for the Timer field.</param>
        public SetTelbezoKeyExchangeTimerLegacyRequest( MacAddress targetLink, ushort timer)
            : this()
        {
            // Through the property, so a null address throws here.
            TargetLink = targetLink;
            Timer = timer;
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
                // No range check: every ushort value is valid on the wire, with 0 meaning
                // disabled.
                timer = value;
            }
        }

        #region Method Implementations

        #region IMessageMetadata methods
        /// <summary>
        /// 231 is 0xe7. It is shared with SetTelbezoKeyExchangeTimerLegacyResponse and the Set
        /// descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 231; } }

        #endregion

        #region Send methods

        /// <summary>
        /// Sends this SetTelbezoKeyExchangeTimerLegacyRequest request with the OLT,
        /// automatically generating the SetTelbezoKeyExchangeTimerLegacyResponse parameter.
        /// </summary>
        /// <param name="olt">The on OLT through which to send this request.</param>
        public SendResult                        Send( OltCommunication olt )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new SetTelbezoKeyExchangeTimerLegacyResponse() ) );
        }

        /// <summary>
        /// Sends this SetTelbezoKeyExchangeTimerLegacyRequest request with the OLT,
        /// automatically generating the SetTelbezoKeyExchangeTimerLegacyResponse parameter.
        /// </summary>
        /// <param name="olt">The OLT through which to send this request.</param>
        /// <param name="timeout">The length of time to wait for the OLT to send a legitimate response. 
        /// If this timeout expires, an exception will be generated.</param>
        public SendResult                        Send( OltCommunication olt, TimeSpan timeout )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new SetTelbezoKeyExchangeTimerLegacyResponse(), timeout ) );
        }

        /// <summary>
        /// Sends this SetTelbezoKeyExchangeTimerLegacyRequest request with the OLT,
        /// automatically generating the SetTelbezoKeyExchangeTimerLegacyResponse parameter.
        /// </summary>
        /// <param name="olt">The OLT through which to send this request.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for the OLT to send a legitimate response. 
        /// If this timeout expires, an exception will be generated.</param>
        public SendResult                        Send( OltCommunication olt, int timeoutMs )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new SetTelbezoKeyExchangeTimerLegacyResponse(), timeoutMs ) );
        }

        #endregion

        #region Equality Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/>.
        /// </summary>
        /// <param name="other">The <see cref="System.Object"/> to compare with the current <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/>; otherwise, <c>false</c>.</returns>
        public bool                              Equals( SetTelbezoKeyExchangeTimerLegacyRequest other )
        {
            if ((object) other == null) {
                return false;
            }

            // Both the link and the timer must match for two requests to be equal.
            if (!TargetLink.Equals( other.TargetLink )) return false;

            if (!Timer.Equals( other.Timer )) return false;

            return true;
        }

        #endregion

        #region ByteFormat methods
        /// <summary>
        /// Packs a SetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which the packed data will be placed.
        /// The writer's endianness determines the format of the data.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="writer"/> is <c>null</c>, e.g. there is no destination for the packed data.</exception>
        public override void                     Pack( BinaryWriter writer )
        {
            // The same 8-byte layout as the Get response: the 6-byte link, then the 2-byte timer.
            TargetLink.Pack( writer );
            writer.Write( Timer );
        }

        /// <summary>
        /// Unpacks a SetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        /// <param name="reader">The BinaryReader providing the packed data.
        /// The reader's endianness determines the format the data is expected to be in.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="reader"/> is <c>null</c>, e.g. there is no source of data to unpack.</exception>
        public override void                     Unpack( BinaryReader reader )
        {
            TargetLink.Unpack( reader );
            // Read after the address, in the same order as Pack.
            Timer = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this SetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        public int                               GetByteLength()
        {
            // 6 for the MAC plus 2 for the timer gives 8, matching Pack.
            int           byteCount = 0;
            byteCount += 6;
            byteCount += 2;
            return byteCount;
        }
        #endregion

        #region Clone methods

        /// <summary>
        /// Creates a deep copy of this SetTelbezoKeyExchangeTimerLegacyRequest.
        /// </summary>
        /// <returns>A new SetTelbezoKeyExchangeTimerLegacyRequest that is a deep copy of this one.</returns>
        public SetTelbezoKeyExchangeTimerLegacyRequest       Clone()
        {
            SetTelbezoKeyExchangeTimerLegacyRequest obj = new SetTelbezoKeyExchangeTimerLegacyRequest();
            // The address is deep-copied; Timer copies by value.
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
        /// Converts the SetTelbezoKeyExchangeTimerLegacyRequest into a GetTelbezoKeyExchangeTimerLegacyResponse with matching values.
        /// </summary>
        /// <returns>A GetTelbezoKeyExchangeTimerLegacyResponse with the same field values as this SetTelbezoKeyExchangeTimerLegacyRequest.</returns>
        public GetTelbezoKeyExchangeTimerLegacyResponse ToGetResponse()
        {
            // Shows the value being set as if it had been read back from the ONU.
            GetTelbezoKeyExchangeTimerLegacyResponse retVal = new GetTelbezoKeyExchangeTimerLegacyResponse();
            retVal.TargetLink = TargetLink.Clone();
            retVal.Timer = Timer;
            return retVal;
        }
        /// <summary>
        /// Typed wrapper that also checks the reply is for the link that was targeted.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result ) :
                base(result)
            {
                // Only checked on success; a mismatched TargetLink makes construction throw
                // IDFieldMismatchException.
                if (IsSuccess && (!Request.TargetLink.Equals( Response.TargetLink ))) {
                    throw new IDFieldMismatchException( string.Format( "ID field mismatch! TargetLink value was {0}, is now {1}",
                    Request.TargetLink, Response.TargetLink ) );
                }
            }

            /// <summary>
            /// The cast holds because Send always passes this request.
            /// </summary>
            public new SetTelbezoKeyExchangeTimerLegacyRequest  Request
            {
                get
                {
                    return (SetTelbezoKeyExchangeTimerLegacyRequest) base.Request;
                }
            }

            /// <summary>
            /// The cast holds because Send always supplies a SetTelbezoKeyExchangeTimerLegacyResponse.
            /// </summary>
            public new SetTelbezoKeyExchangeTimerLegacyResponse Response
            {
                get
                {
                    return (SetTelbezoKeyExchangeTimerLegacyResponse) base.Response;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The SetTelbezoKeyExchangeTimerLegacyResponse (0xe7) message. This message is received from the OLT
    /// in response to an SetTelbezoKeyExchangeTimerLegacyRequest.
    /// </summary>
    public sealed class SetTelbezoKeyExchangeTimerLegacyResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetTelbezoKeyExchangeTimerLegacyResponse>
    {
        /// <summary>
        /// The only field of the reply: it echoes the link, and carries no timer.
        /// </summary>
        private MacAddress targetLink;
        /// <summary>
        /// Constructs a new, mostly empty SetTelbezoKeyExchangeTimerLegacyResponse. You will need to fill in any required fields.
        /// </summary>
        public SetTelbezoKeyExchangeTimerLegacyResponse()
        {
            // Non-null default so Unpack can fill the address in place.
            targetLink = new MacAddress();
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

        #region Method Implementations

        #region IMessageMetadata methods
        /// <summary>
        /// Same ID as the Set request (231, 0xe7).
        /// </summary>
        ushort IMessagePart.MessageID { get { return 231; } }

        #endregion

        #region Equality Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="SetTelbezoKeyExchangeTimerLegacyResponse"/>.
        /// </summary>
        /// <param name="other">The <see cref="System.Object"/> to compare with the current <see cref="SetTelbezoKeyExchangeTimerLegacyResponse"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="SetTelbezoKeyExchangeTimerLegacyResponse"/>; otherwise, <c>false</c>.</returns>
        public bool                              Equals( SetTelbezoKeyExchangeTimerLegacyResponse other )
        {
            if ((object) other == null) {
                return false;
            }

            // With only TargetLink present, equal links mean equal responses.
            if (!TargetLink.Equals( other.TargetLink )) return false;

            return true;
        }

        #endregion

        #region ByteFormat methods
        /// <summary>
        /// Packs a SetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which the packed data will be placed.
        /// The writer's endianness determines the format of the data.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="writer"/> is <c>null</c>, e.g. there is no destination for the packed data.</exception>
        public override void                     Pack( BinaryWriter writer )
        {
            // A 6-byte body holding just the address, matching GetByteLength.
            TargetLink.Pack( writer );
        }

        /// <summary>
        /// Unpacks a SetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        /// <param name="reader">The BinaryReader providing the packed data.
        /// The reader's endianness determines the format the data is expected to be in.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="reader"/> is <c>null</c>, e.g. there is no source of data to unpack.</exception>
        public override void                     Unpack( BinaryReader reader )
        {
            TargetLink.Unpack( reader );
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this SetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        public int                               GetByteLength()
        {
            int           byteCount = 0;
            // Six bytes for the MAC address, with no timer in this reply.
            byteCount += 6;
            return byteCount;
        }
        #endregion

        #region Clone methods

        /// <summary>
        /// Creates a deep copy of this SetTelbezoKeyExchangeTimerLegacyResponse.
        /// </summary>
        /// <returns>A new SetTelbezoKeyExchangeTimerLegacyResponse that is a deep copy of this one.</returns>
        public SetTelbezoKeyExchangeTimerLegacyResponse      Clone()
        {
            SetTelbezoKeyExchangeTimerLegacyResponse obj = new SetTelbezoKeyExchangeTimerLegacyResponse();
            // Cloned so the copy does not share its address object with this response.
            obj.TargetLink = TargetLink.Clone();
            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Converts the SetTelbezoKeyExchangeTimerLegacyResponse into a GetTelbezoKeyExchangeTimerLegacyRequest with matching values.
        /// </summary>
        /// <returns>A GetTelbezoKeyExchangeTimerLegacyRequest with the same field values as this SetTelbezoKeyExchangeTimerLegacyResponse.</returns>
        public GetTelbezoKeyExchangeTimerLegacyRequest ToGetRequest()
        {
            // The Set reply holds only the link, which is exactly what a Get request needs to read
            // the timer back.
            GetTelbezoKeyExchangeTimerLegacyRequest retVal = new GetTelbezoKeyExchangeTimerLegacyRequest();
            retVal.TargetLink = TargetLink.Clone();
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// Describes the SetTelbezoKeyExchangeTimerLegacy message and its contents to the GUI.
    ///
    /// This message is used to set the timer parameter used for TELBEZO encryption key exchange on the ONU.
    /// </summary>
    internal sealed class SetTelbezoKeyExchangeTimerLegacyDescriptor : MessageDescriptor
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

                // TargetLink exists on all four Get and Set types, so any of them is accepted.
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

                // Reached only for a parent outside the four key-exchange timer message types.
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void             SetValue( object parent, MacAddress value )
            {
                if (parent == null) {
                    throw new ArgumentNullException( "parent" );
                }

                // Assignment goes through each type's setter, so a null value still throws.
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

                // Only the Get response and the Set request carry Timer.
                if ((parent != null) && typeof(GetTelbezoKeyExchangeTimerLegacyResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetTelbezoKeyExchangeTimerLegacyResponse) parent).Timer;
                }

                if ((parent != null) && typeof(SetTelbezoKeyExchangeTimerLegacyRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetTelbezoKeyExchangeTimerLegacyRequest) parent).Timer;
                }

                // A Get request or a Set response ends here, since neither has a Timer field.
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
                return typeof(SetTelbezoKeyExchangeTimerLegacyRequest);
            }
        }
        public override Type             ResponseType
        {
            get
            {
                return typeof(SetTelbezoKeyExchangeTimerLegacyResponse);
            }
        }
        /// <summary>
        /// Must equal the 231 reported by both Set classes. The converters below target the Get ID,
        /// 230.
        /// </summary>
        public override ushort           MessageID {     get { return 231; } }     public override string           ShortName       {
            get { return "SetTelbezoKeyExchangeTimerLegacy"; } }
        public override string           LongName        {
            get { return "TELBEZO Set Key Exchange Timer (Legacy)"; } }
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
                // Presents the value being set as a Get response, since both carry the link and
                // the timer.
                return new IMessageConverter[] {
                    // Convert a SetTelbezoKeyExchangeTimerLegacyRequest into a GetTelbezoKeyExchangeTimerLegacyResponse:
                    new MessageConverter<SetTelbezoKeyExchangeTimerLegacyRequest,GetTelbezoKeyExchangeTimerLegacyResponse>(
                        "To TELBEZO Get Key Exchange Timer (Legacy) Response", 230,
                            new MessagePartConverter<SetTelbezoKeyExchangeTimerLegacyRequest,GetTelbezoKeyExchangeTimerLegacyResponse>( ToGetResponse ) ) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns the reply into a Get request for the same link so the new setting can be
                // read back.
                return new IMessageConverter[] {
                    // Convert a SetTelbezoKeyExchangeTimerLegacyResponse into a GetTelbezoKeyExchangeTimerLegacyRequest:
                    new MessageConverter<SetTelbezoKeyExchangeTimerLegacyResponse,GetTelbezoKeyExchangeTimerLegacyRequest>(
                        "To TELBEZO Get Key Exchange Timer (Legacy) Request", 230,
                            new MessagePartConverter<SetTelbezoKeyExchangeTimerLegacyResponse,GetTelbezoKeyExchangeTimerLegacyRequest>( ToGetRequest ) ) };
            }
        }

        private static GetTelbezoKeyExchangeTimerLegacyResponse      ToGetResponse( SetTelbezoKeyExchangeTimerLegacyRequest source )
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoKeyExchangeTimerLegacyRequest       ToGetRequest( SetTelbezoKeyExchangeTimerLegacyResponse source )
        {
            return source.ToGetRequest();
        }

        #region Field Descriptor Methods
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
        /// Here the request carries Timer, the reverse of the Get message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor>   GetRequestFields()
        {
            return new IFieldDescriptor[] {
                // Add descriptors for request fields
                new TargetLinkIDFieldDescriptor(), new TimerResponseFieldDescriptor() };
        }

        /// <summary>
        /// The reply echoes only the link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor>   GetResponseFields()
        {
            return new IFieldDescriptor[] {
                // Add descriptors for response fields
                new TargetLinkIDFieldDescriptor() };
        }

        #endregion // Field Descriptor Methods
        #endregion
    }
}
