using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {

    /// <summary>
    /// Allows host to define VLAN type other than 0x8100 for ONU.
    /// </summary>
    /// <remarks>Generated from message schema defined at message id 0xa3</remarks>
    public sealed class GetOnuAdditionalVlanEthertypeRequest : PackableBase, IMessageRequest, IEquatable<GetOnuAdditionalVlanEthertypeRequest>{

        /// <summary>
        /// ONU key for the request. It is never null: the constructor sets it, and the setter
        /// rejects null.
        /// </summary>
        private MacAddress onu;
        
        
        /// <summary>
        /// Initializes a new instance of the GetOnuAdditionalVlanEthertypeRequest class.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeRequest() : base() {
            // Starts as a default MacAddress so that Pack and Unpack can run before Onu is set.
            // Unpack fills this same instance in place.
            this.onu = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the GetOnuAdditionalVlanEthertypeRequest class.
        /// </summary>
        /// <param name="onu">Initial value of the Onu property.</param>
        public GetOnuAdditionalVlanEthertypeRequest(MacAddress onu) : this() {
            this.Onu = onu;
        }


        /// <summary>
        /// Gets or sets ONU in question
        /// </summary>
        public MacAddress Onu {
            get {
                return onu;
            }
            set {
                // A null Onu would make Pack, Unpack, Equals and the send wrapper's ID check throw
                // NullReferenceException, so it is refused here.
                if(value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }
        /// <inheritdoc /> 
        ushort IMessagePart.MessageID {
            get {
                // Must match GetOnuAdditionalVlanEthertypeDescriptor.MessageID (163) so the
                // framework pairs this request with its response type.
                return 163;
            }
        }


        /// <summary>
        /// Sends the message to the given instance of OLT Communication, and
        /// expects the default-type response.
        /// </summary>
        /// <param name="olt">OLT to which to send the message</param>
        /// <returns>Results of sending this message</returns>
        /// <remarks>Uses the default timeout</remarks>
        public SendResult Send(OltCommunication olt) {
            // Supplies an empty response instance for OltCommunication to fill from the reply.
            return new SendResult(olt.Send(this, new GetOnuAdditionalVlanEthertypeResponse()));
        }

        /// <summary>
        /// Sends the message to the given instance of OLT Communication, and
        /// expects the default-type response.
        /// </summary>
        /// <param name="olt">OLT to which to send the message</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>Results of sending this message</returns>
        /// <remarks>No attempt is made to interpret a successful Send() as an error
        /// response, no matter what the contents are.</remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetOnuAdditionalVlanEthertypeResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the given instance of OLT Communication, and
        /// expects the default-type response.
        /// </summary>
        /// <param name="olt">OLT to which to send the message</param>
        /// <param name="timeoutMs">How long to wait for a response</param>
        /// <returns>Results of sending this message</returns>
        /// <remarks>No attempt is made to interpret a successful Send() as an error
        /// response, no matter what the contents are.</remarks>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs) {
            return new SendResult(olt.Send(this, new GetOnuAdditionalVlanEthertypeResponse(), timeoutMs));
        }


        /// <summary>
        /// Wrapper around a response message, allowing easier access
        /// to the same data fields as in the request.
        /// </summary>
        /// <remarks>The actual Response object is still available via the
        /// base Response property</remarks>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse {

           /// <summary>
           /// On success, checks that the reply is for the same ONU as the request. A mismatch
           /// throws IDFieldMismatchException from the constructor, so the caller never gets a
           /// result for the wrong ONU. Failed sends skip the check.
           /// </summary>
           internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
                if(IsSuccess) { // Check IDs
                    if(!Request.Onu.Equals(Response.Onu)) {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",  Request.Onu,Response.Onu));
                    }
                }
            }
            /// <summary>
            /// Request message at start of transaction. Simple typecast of
            /// Request property.
            /// </summary>
            new public GetOnuAdditionalVlanEthertypeRequest Request {
                get {
                    return (GetOnuAdditionalVlanEthertypeRequest)base.Request;
                }
            }

            /// <summary>
            /// Response message at end of transaction. Simple typecast of
            /// Response property.
            /// </summary>
            new public GetOnuAdditionalVlanEthertypeResponse Response {
                get {
                    return (GetOnuAdditionalVlanEthertypeResponse)base.Response;
                }
            }
        }




        /// <inheritdoc />
        public bool Equals(GetOnuAdditionalVlanEthertypeRequest other) {
            // The cast to object avoids any == overload on this type. A null other is never equal.
            if((object)other == null) {
                return false;
            }
            return Onu.Equals(other.Onu);
        }

        /// <inheritdoc />
        public override void Pack(System.IO.BinaryWriter writer) {
            // The wire form is only the 6-byte ONU address. This must stay in step with Unpack and
            // GetByteLength.
            Onu.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(System.IO.BinaryReader reader) {
            Onu.Unpack(reader);
        }

        /// <inheritdoc />
        public int GetByteLength() {
            // 6 bytes in total, all of them the ONU MAC address.
            int length = 0;
            length += 6; // For Onu

            return length;
        }

        /// <inheritdoc />
        public GetOnuAdditionalVlanEthertypeRequest Clone() {
            GetOnuAdditionalVlanEthertypeRequest message;
            message = new GetOnuAdditionalVlanEthertypeRequest();
            // Deep-copies the address, so later in-place changes such as Unpack on either message
            // do not affect the other.
            message.Onu = (MacAddress)this.Onu.Clone();
            return message;
        }

        /// <inheritdoc />
        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Returns a version of the set response that has the
        /// same value as the request.
        /// </summary>
        public SetOnuAdditionalVlanEthertypeResponse ToSetResponse() {
            // A get request carries only the ONU, so the set response built from it has just Onu
            // filled. Any other fields keep their defaults.
            SetOnuAdditionalVlanEthertypeResponse message;
            message = new SetOnuAdditionalVlanEthertypeResponse();
            message.Onu = (MacAddress)this.Onu.Clone();
            return message;
        }

    }
}
