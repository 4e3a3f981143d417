using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get the TELBEZO policing configuration for a given port. 
    /// [id 270 (0x010e)]
    /// </summary>
    public sealed class GetTelbezoPolicingRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoPolicingRequest>
    {
      #region Constructors

        // Explicitly define the default constructor.
        public GetTelbezoPolicingRequest()
        {
            // The port label is never null: it is created here and the setter rejects null, which
            // Pack, Equals and Clone rely on.
            targetPort = new TelbezoOnuPortLabel();
        }

        // define the full-property constructor
        public GetTelbezoPolicingRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            // Goes through the property so a null port throws ArgumentNullException.
            this.TargetPort = targetPort;
        }

      #endregion

      #region Properties and backing fields

        TelbezoOnuPortLabel targetPort;
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }

            set
            {
                // Rejecting null keeps the non-null invariant the other members depend on.
                if (value == null) throw new ArgumentNullException();
                  targetPort = value;
            }
        }
      #endregion

      #region IMessagePart members

        /// <summary>
        /// 270 (0x010E) must match GetTelbezoPolicingResponse so the driver pairs the request with its
        /// reply.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 270; } }
      #endregion

      #region Custom code

        /// <summary>
        /// Sends this request to the OLT and/or reads its response
        /// </summary>
        /// <param name="olt">The OLT communication driver object</param>
        /// <returns>A <see cref="SendResult"/> that contains the message response</returns>
        /// <exception cref="System.TimeoutException">Thrown if the response timed out</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if the response received did not have ID fields that matched the request</exception>
        /// <exception cref="NotConnectedException">Thrown if there is no connection to the OLT</exception>
        /// <exception cref="InvalidResponseException">The OLT responded with an error code (use the result's IsSuccess property to avoid this exception)</exception>
        public new SendResult Send(OltCommunication olt)
        {
            // A blank response object is passed for the driver to fill; SendResult then checks the
            // returned port.
            return new SendResult(olt.Send(this, new GetTelbezoPolicingResponse()));
        }

        /// <summary>
        /// Sends this request to the OLT and/or reads its response
        /// </summary>
        /// <param name="olt">The OLT communication driver object</param>
        /// <returns>A <see cref="SendResult"/> that contains the message response</returns>
        /// <exception cref="System.TimeoutException">Thrown if the response timed out</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if the response received did not have ID fields that matched the request</exception>
        /// <exception cref="NotConnectedException">Thrown if there is no connection to the OLT</exception>
        /// <exception cref="InvalidResponseException">The OLT responded with an error code (use the result's IsSuccess property to avoid this exception)</exception>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the overload without a timeout, but the wait for the reply is bounded by the
            // given TimeSpan.
            return new SendResult(olt.Send(this, new GetTelbezoPolicingResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the OLT and/or reads its response
        /// </summary>
        /// <param name="olt">The OLT communication driver object</param>
        /// <returns>A <see cref="SendResult"/> that contains the message response</returns>
        /// <exception cref="System.TimeoutException">Thrown if the response timed out</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if the response received did not have ID fields that matched the request</exception>
        /// <exception cref="NotConnectedException">Thrown if there is no connection to the OLT</exception>
        /// <exception cref="InvalidResponseException">The OLT responded with an error code (use the result's IsSuccess property to avoid this exception)</exception>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the timeout given in milliseconds.
            return new SendResult(olt.Send(this, new GetTelbezoPolicingResponse(), timeoutMs));
        }

        /// <summary>
        /// Contains information about the request and response of a <see cref="GetTelbezoPolicingRequest"/> message.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port is the only ID field; it is checked only on success, and a mismatch
                // throws instead of returning another port's settings.
                if (IsSuccess && !(Request.TargetPort.Equals(Response.TargetPort)))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// The GetTelbezoPolicingRequest request that was sent
            /// </summary>
            public new GetTelbezoPolicingRequest Request { get { return (GetTelbezoPolicingRequest)base.Request; } }

            /// <summary>
            /// The GetTelbezoPolicingResponse response that was received, or null if there was no response
            /// </summary>
            public new GetTelbezoPolicingResponse Response { get { return (GetTelbezoPolicingResponse)base.Response; } }
        }

      #endregion

      #region IEqualable<T> members

        public bool Equals(GetTelbezoPolicingRequest other)
        {
            if (other == null) return false;

            // The port is the only field, so requests for the same port are always equal.
            return
                  TargetPort.Equals(other.TargetPort);
        }

      #endregion

      #region PackableBase members
        public sealed override void Pack(System.IO.BinaryWriter writer)
        {
            // The body is only the port label, so GetByteLength equals the label's length.
            TargetPort.Pack(writer);
        }

        public sealed override void Unpack(System.IO.BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            var length = 0;
            length += TargetPort.GetByteLength();
            return length;
        }

        public GetTelbezoPolicingRequest Clone()
        {
            var newObject = new GetTelbezoPolicingRequest();
            // The label is cloned so the copy does not share a mutable port with this request.
            newObject.TargetPort = TargetPort.Clone();
            return newObject;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

      #region request/response conversion

        /// <summary>
        /// Converts this <see cref="GetTelbezoPolicingRequest"/> message to set <see cref="SetTelbezoPolicingResponse"/> message.
        /// </summary>
        
        public SetTelbezoPolicingResponse ToSetResponse()
        {
            // Only the port carries over, because the Set reply holds nothing else.
            var newObject = new SetTelbezoPolicingResponse();
            newObject.TargetPort = TargetPort.Clone();
            return newObject;
        }
      #endregion
    }
}
