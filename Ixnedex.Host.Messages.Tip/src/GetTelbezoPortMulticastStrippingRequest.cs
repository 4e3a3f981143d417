#region

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    ///     Request TELBEZO Port Multicast Stripping profile.
    /// </summary>
    public sealed class GetTelbezoPortMulticastStrippingRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoPortMulticastStrippingRequest> {
        /// <summary>
        ///     Default Constructor
        /// </summary>
        public GetTelbezoPortMulticastStrippingRequest() {
            // A default label is created so that TargetPort is never null, even before a value is
            // assigned.
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        ///     Parameterized Constructor
        /// </summary>
        public GetTelbezoPortMulticastStrippingRequest(TelbezoOnuPortLabel targetPort) : this() {
            // Assigning through the property after calling this() means a null argument throws
            // ArgumentNullException instead of being stored.
            TargetPort = targetPort;
        }

        /// <summary>
        ///     Send a GetTelbezoPortMulticastStrippingRequest message to a olt and
        ///     receive the response.
        /// </summary>
        /// <param name="olt">
        ///     olt to send request to.
        /// </param>
        /// <returns>
        ///     The SendResult of the SendMessage call.
        /// </returns>
        public GetTelbezoPortMulticastStrippingRequest.SendResult Send(OltCommunication olt) {
            // An empty response object is passed in for the reply to be unpacked into. The
            // SendResult then checks the reply against this request.
            return new GetTelbezoPortMulticastStrippingRequest.SendResult(olt.Send(this, new GetTelbezoPortMulticastStrippingResponse()));
        }

        /// <summary>
        ///     Send a GetTelbezoPortMulticastStrippingRequest message to a olt and
        ///     receive the response.
        /// </summary>
        /// <param name="olt">
        ///     olt to send request to.
        /// </param>
        /// <param name="timeout">
        ///     The timeout for sending the message and receiving the response.
        /// </param>
        /// <returns>
        ///     The SendResult of the SendMessage call.
        /// </returns>
        public GetTelbezoPortMulticastStrippingRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new GetTelbezoPortMulticastStrippingRequest.SendResult(olt.Send(this, new GetTelbezoPortMulticastStrippingResponse(), timeout));
        }

        /// <summary>
        ///     Send a GetTelbezoPortMulticastStrippingRequest message to a olt and
        ///     receive the response.
        /// </summary>
        /// <param name="olt">
        ///     olt to send request to.
        /// </param>
        /// <param name="timeoutMs">
        ///     The timeout(in milliseconds) for sending the message and receiving the response.
        /// </param>
        /// <returns>
        ///     The SendResult of the SendMessage call.
        /// </returns>
        public GetTelbezoPortMulticastStrippingRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            return new GetTelbezoPortMulticastStrippingRequest.SendResult(olt.Send(this, new GetTelbezoPortMulticastStrippingResponse(), timeoutMs));
        }

        #region Fields

        private TelbezoOnuPortLabel targetPort;

        #endregion

        #region Properties

        /// <summary>
        ///     Get or sets the target port that this request applies to.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort {
            get {
                return targetPort;
            }
            set {
                if(value == null)
                    throw new ArgumentNullException();
                targetPort = value;
            }
        }

        #endregion

        #region Sending messages

        /// <summary>
        ///     Results of Sending a GetTelbezoPortMulticastStrippingRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // The ID field is checked only on success, because Response is valid only then. A
                // reply for a different port throws instead of being returned.
                if(IsSuccess && (!Request.TargetPort.Equals(Response.TargetPort)))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
            }

            #region #public overrides...
            #region Request

            /// <summary>
            ///     The Request message that was sent.
            /// </summary>
            public new GetTelbezoPortMulticastStrippingRequest Request {
                get {
                    return (GetTelbezoPortMulticastStrippingRequest)base.Request;
                }
            }
            #endregion

            #region Response

            /// <summary>
            ///     Valid if Result == ResultCode.Success
            ///     The Response message that was received.
            /// </summary>
            public new GetTelbezoPortMulticastStrippingResponse Response {
                get {
                    return (GetTelbezoPortMulticastStrippingResponse)base.Response;
                }
            }
            #endregion
            #endregion
        }
        #endregion
        ushort IMessagePart.MessageID {
            get {
                // This is one higher than the 305 used by the Ethernet port status message. Each
                // message type needs its own ID.
                return 306;
            }
        }

        #region Equality Operations

        public bool Equals(GetTelbezoPortMulticastStrippingRequest other) {
            if(other == null) return false;
            // TargetPort is the only field, so equality rests on it alone.
            return (TargetPort.Equals(other.TargetPort));
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer) {
            // The request's whole wire form is just the port label, so GetByteLength is just the
            // label's length.
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            TargetPort.Unpack(reader);
        }

        public int GetByteLength() {
            int length = 0;
            length += TargetPort.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        public GetTelbezoPortMulticastStrippingRequest Clone() {
            GetTelbezoPortMulticastStrippingRequest other = new GetTelbezoPortMulticastStrippingRequest();
            // The label is cloned so that the copy and the original do not share one port object.
            other.TargetPort = TargetPort.Clone();
            return other;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        #endregion

        #region IMessage Members

        #region Response

        /// <summary>
        ///     Creates a response that matches parameters sent in request
        /// </summary>
        public SetTelbezoPortMulticastStrippingResponse ToSetResponse() {
            // Only TargetPort is carried over, so the new response matches this request on its ID
            // field and leaves everything else at its defaults.
            SetTelbezoPortMulticastStrippingResponse response = new SetTelbezoPortMulticastStrippingResponse();
            // The label is cloned so that the response does not share the request's port object.
            response.TargetPort = TargetPort.Clone();
            return response;
        }
        #endregion

        #endregion
    }
}
