using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The GetTelbezoOnuCapabilitiesRequest message (0xe8) from the Host Interface Users Guide:
    ///
    /// Request the TELBEZO capabilities that the ONU supports.
    /// </summary>
    public sealed class GetTelbezoOnuCapabilitiesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuCapabilitiesRequest>
    {
        /// <summary>
        /// Always non-null: the constructor assigns a fresh MacAddress and the setter rejects null.
        /// </summary>
        private MacAddress targetMac;
        /// <summary>
        /// Constructs a new, mostly empty GetTelbezoOnuCapabilitiesRequest. You will need to fill in any required fields.
        /// </summary>
        public GetTelbezoOnuCapabilitiesRequest()
        {
            // Non-null default so Pack, Equals and Clone work without null checks.
            targetMac = new MacAddress();
            return;
        }

        /// <summary>
        /// Constructs a fully specified GetTelbezoOnuCapabilitiesRequest, taking one paramater per field.
        /// </summary>
        /// <param name="targetMac">The value for the TargetMac field.</param>
        public GetTelbezoOnuCapabilitiesRequest( MacAddress targetMac)
            : this()
        {
            // Through the property, so a null address throws here.
            TargetMac = targetMac;
            return;
        }

        /// <summary>
        /// Gets and sets the TargetMac field. This field is MAC address of the ONT.
        /// </summary>
        /// <value>The TargetMac value.</value>
        public MacAddress TargetMac
        {
            get
            {
                return targetMac;
            }
            set
            {
                // A null address would break Pack, Equals, Clone and the ID check in SendResult,
                // so it is refused at assignment.
                if (value == (MacAddress)null) {
                    throw new ArgumentNullException();
                }
                targetMac = value;
            }
        }

        #region Method Implementations

        #region IMessageMetadata methods
        /// <summary>
        /// 232 is 0xe8, the ID shared with GetTelbezoOnuCapabilitiesResponse.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 232; } }

        #endregion

        #region Send methods

        /// <summary>
        /// Sends this GetTelbezoOnuCapabilitiesRequest request with the OLT,
        /// automatically generating the GetTelbezoOnuCapabilitiesResponse parameter.
        /// </summary>
        /// <param name="olt">The on OLT through which to send this request.</param>
        public SendResult                        Send( OltCommunication olt )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new GetTelbezoOnuCapabilitiesResponse() ) );
        }

        /// <summary>
        /// Sends this GetTelbezoOnuCapabilitiesRequest request with the OLT,
        /// automatically generating the GetTelbezoOnuCapabilitiesResponse parameter.
        /// </summary>
        /// <param name="olt">The OLT through which to send this request.</param>
        /// <param name="timeout">The length of time to wait for the OLT to send a legitimate response. 
        /// If this timeout expires, an exception will be generated.</param>
        public SendResult                        Send( OltCommunication olt, TimeSpan timeout )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new GetTelbezoOnuCapabilitiesResponse(), timeout ) );
        }

        /// <summary>
        /// Sends this GetTelbezoOnuCapabilitiesRequest request with the OLT,
        /// automatically generating the GetTelbezoOnuCapabilitiesResponse parameter.
        /// </summary>
        /// <param name="olt">The OLT through which to send this request.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for the OLT to send a legitimate response. 
        /// If this timeout expires, an exception will be generated.</param>
        public SendResult                        Send( OltCommunication olt, int timeoutMs )
        {
            // We don't really have to do this -- the OLT won't complain with a an invalid
            // response when there normally is one -- but it doesn't hurt to be safe.
            return new SendResult( olt.Send( this, new GetTelbezoOnuCapabilitiesResponse(), timeoutMs ) );
        }

        #endregion

        #region Equality Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="GetTelbezoOnuCapabilitiesRequest"/>.
        /// </summary>
        /// <param name="other">The <see cref="System.Object"/> to compare with the current <see cref="GetTelbezoOnuCapabilitiesRequest"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current
        /// <see cref="GetTelbezoOnuCapabilitiesRequest"/>; otherwise, <c>false</c>.</returns>
        public bool                              Equals( GetTelbezoOnuCapabilitiesRequest other )
        {
            if ((object) other == null) {
                return false;
            }

            // TargetMac is the only field, so two requests for the same ONU compare equal.
            if (!TargetMac.Equals( other.TargetMac )) return false;

            return true;
        }

        #endregion

        #region ByteFormat methods
        /// <summary>
        /// Packs a GetTelbezoOnuCapabilitiesRequest.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which the packed data will be placed.
        /// The writer's endianness determines the format of the data.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="writer"/> is <c>null</c>, e.g. there is no destination for the packed data.</exception>
        public override void                     Pack( BinaryWriter writer )
        {
            // The body is just the 6-byte ONU address, matching GetByteLength.
            TargetMac.Pack( writer );
        }

        /// <summary>
        /// Unpacks a GetTelbezoOnuCapabilitiesRequest.
        /// </summary>
        /// <param name="reader">The BinaryReader providing the packed data.
        /// The reader's endianness determines the format the data is expected to be in.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="reader"/> is <c>null</c>, e.g. there is no source of data to unpack.</exception>
        public override void                     Unpack( BinaryReader reader )
        {
            TargetMac.Unpack( reader );
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this GetTelbezoOnuCapabilitiesRequest.
        /// </summary>
        public int                               GetByteLength()
        {
            int           byteCount = 0;
            // Six bytes for the MAC address.
            byteCount += 6;
            return byteCount;
        }
        #endregion

        #region Clone methods

        /// <summary>
        /// Creates a deep copy of this GetTelbezoOnuCapabilitiesRequest.
        /// </summary>
        /// <returns>A new GetTelbezoOnuCapabilitiesRequest that is a deep copy of this one.</returns>
        public GetTelbezoOnuCapabilitiesRequest       Clone()
        {
            GetTelbezoOnuCapabilitiesRequest obj = new GetTelbezoOnuCapabilitiesRequest();
            // Cloned so the copy does not share its address object with this request.
            obj.TargetMac = TargetMac.Clone();
            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        /// <summary>
        /// Typed wrapper that checks the capabilities reply belongs to the ONU that was asked
        /// about.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result ) :
                base(result)
            {
                // Only checked on success; a different TargetMac in the reply makes construction
                // throw IDFieldMismatchException.
                if (IsSuccess && (!Request.TargetMac.Equals( Response.TargetMac ))) {
                    throw new IDFieldMismatchException( string.Format( "ID field mismatch! TargetMac value was {0}, is now {1}",
                    Request.TargetMac, Response.TargetMac ) );
                }
            }

            /// <summary>
            /// The cast holds because Send always passes this request.
            /// </summary>
            public new GetTelbezoOnuCapabilitiesRequest  Request
            {
                get
                {
                    return (GetTelbezoOnuCapabilitiesRequest) base.Request;
                }
            }

            /// <summary>
            /// The cast holds because Send always supplies a GetTelbezoOnuCapabilitiesResponse.
            /// </summary>
            public new GetTelbezoOnuCapabilitiesResponse Response
            {
                get
                {
                    return (GetTelbezoOnuCapabilitiesResponse) base.Response;
                }
            }
        }
        #endregion
    }
}
