namespace Ixnedex.Host.Messages.Tip {
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// Represents a(n) GetOltIPMulticastHostCopy request.
    /// </summary>
    [PartDescriptorAttribute]
    public class GetOltIPMulticastHostCopyRequest : GetOltIPMulticastHostCopyRequestBase, IMessageRequest, System.ICloneable, System.IEquatable<GetOltIPMulticastHostCopyRequest> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopyRequest class.
        /// </summary>
        public GetOltIPMulticastHostCopyRequest() {
        }
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopyRequest class.
        /// </summary>
        /// <param name="domainId">IGMP proxy domain ID</param>
        public GetOltIPMulticastHostCopyRequest(System.UInt16 domainId) : 
                this() {
            // DomainId is an ID field. The send result checks that the response echoes it.
            this.DomainId = domainId;
        }

        /// <summary>
        /// Gets the message ID of the request.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                // Get request and response share ID 0x015C. The set pair uses 0x015D, as the
                // descriptor's converters show.
                return 0x015C;
            }
        }
        
        /// <summary>
        /// Tries to send the request through a connection.
        /// </summary>
        /// <param name="olt">The OLT to send.</param>
        /// <returns>The response to the request.</returns>
        public SendResult TrySend(OltCommunication olt) {
            // A fresh response object is created for each send, so results from separate sends
            // never share state.
            return new SendResult(olt.Send(this, new GetOltIPMulticastHostCopyResponse()));
        }

        /// <summary>
        /// Sends the request through a connection.
        /// </summary>
        /// <param name="olt">The OLT to send.</param>
        /// <returns>The response to the request.</returns>
        /// <exception cref="MessageMismatchException">
        /// Thrown if the response is not a accepted by the framework.
        /// </exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown if there is a problem the response from OLT.
        /// </exception>
        /// <exception cref="CommunicationErrorException">
        /// Thrown if there is a problem communicating with the OLT.
        /// </exception>
        public SendResult Send(OltCommunication olt) {
            // Same as TrySend, but failures are raised as exceptions instead of being left in the
            // result.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Tries to send the request through a connection.
        /// </summary>
        /// <param name="olt">The OLT to send.</param>
        /// <param name="timeout">The timeout to wait for response.</param>
        /// <returns>The response to the request.</returns>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetOltIPMulticastHostCopyResponse(), timeout));
        }

        /// <summary>
        /// Sends the request through a connection.
        /// </summary>
        /// <param name="olt">The OLT to send.</param>
        /// <param name="timeout">The timeout to wait for response.</param>
        /// <returns>The response to the request.</returns>
        /// <exception cref="MessageMismatchException">
        /// Thrown if the response is not a accepted by the framework.
        /// </exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown if there is a problem the response from OLT.
        /// </exception>
        /// <exception cref="CommunicationErrorException">
        /// Thrown if there is a problem communicating with the OLT.
        /// </exception>
        public SendResult Send(OltCommunication olt, System.TimeSpan timeout) {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send the request through a connection.
        /// </summary>
        /// <param name="olt">The OLT to send.</param>
        /// <param name="timeoutMs">The timeout in milliseconds to wait for response.</param>
        /// <returns>The response to the request.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new GetOltIPMulticastHostCopyResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request through a connection.
        /// </summary>
        /// <param name="olt">The OLT to send.</param>
        /// <param name="timeoutMs">The timeout in milliseconds to wait for response.</param>
        /// <returns>The response to the request.</returns>
        /// <exception cref="MessageMismatchException">
        /// Thrown if the response is not a accepted by the framework.
        /// </exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown if there is a problem the response from OLT.
        /// </exception>
        /// <exception cref="CommunicationErrorException">
        /// Thrown if there is a problem communicating with the OLT.
        /// </exception>
        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Determines if this is equivalent to the other GetOltIPMulticastHostCopyRequest.
        /// </summary>
        /// <param name="other">The other GetOltIPMulticastHostCopyRequest to compare with.</param>
        /// <returns>True if this is equivalent to other, otherwise false.</returns>
        public bool Equals(GetOltIPMulticastHostCopyRequest other) {
            if ((object)other == null) {
                return false;
            }

            // Equality comes from the base fields, which means DomainId for this request.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this part to the writer.
        /// </summary>
        /// <param name="writer">Binary writer to use.</param>
        public override void Pack(System.IO.BinaryWriter writer) {
            // No fields of its own are added. The wire form is exactly the base part's.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Unpacks this part from the reader.
        /// </summary>
        /// <param name="reader">Binary reader to use.</param>
        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);            
        }

        /// <summary>
        /// Gets the number of bytes to pack this part.
        /// </summary>
        /// <returns>Number of bytes to pack this part.</returns>
        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }
        
        /// <summary>
        /// Clones this GetOltIPMulticastHostCopyRequest.
        /// </summary>
        /// <returns>
        /// The cloned GetOltIPMulticastHostCopyRequest.
        /// </returns>
        public new GetOltIPMulticastHostCopyRequest Clone() {
            GetOltIPMulticastHostCopyRequest clone = new GetOltIPMulticastHostCopyRequest();
            // Only DomainId is copied, since it is the only request field.
            clone.DomainId = this.DomainId;
            return clone;
        }

        /// <summary>
        /// Clones this GetOltIPMulticastHostCopyRequest.
        /// </summary>
        /// <returns>
        /// The cloned GetOltIPMulticastHostCopyRequest.
        /// </returns>
        object System.ICloneable.Clone() {
            return this.Clone();
        }




        /// <summary>
        /// Converts this GetOltIPMulticastHostCopyRequest to a Set OLT IP Multicast Host Copy Response.
        /// </summary>
        /// <returns>The SetOltIPMulticastHostCopyResponse representation of this.</returns>
        public SetOltIPMulticastHostCopyResponse ToSetResponse() {
            // Only the ID field carries over. The response receives just DomainId.
            SetOltIPMulticastHostCopyResponse response = new SetOltIPMulticastHostCopyResponse();
            response.DomainId = this.DomainId;
            return response;
        }

        /// <summary>
        /// Represents the result of a call to Send.
        /// </summary>
        public new class SendResult : SendMessageResponse {
            
            /// <summary>
            /// Initializes a new instance of the SendResult class.
            /// </summary>
            /// <param name="result">The result to encapsulate.</param>
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                    // This check runs in the constructor, so every TrySend overload throws
                    // IDFieldMismatchException, even TrySend, when a successful response names a
                    // different domain. Failed sends skip the check.
                    if (this.IsSuccess) {
                        // For example, a request for domain 3 answered with domain 5 throws and
                        // never returns a result.
                        if (!this.Request.DomainId.Equals(this.Response.DomainId)) {
                            throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", this.Request.DomainId, this.Response.DomainId));
                        }
                    }
            }
            
            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new GetOltIPMulticastHostCopyRequest Request {
                get {
                    // This cast holds because only this request type constructs this result.
                    return (GetOltIPMulticastHostCopyRequest)base.Request;
                }
            }
            
            /// <summary>
            /// Gets the response received.
            /// </summary>
            public new GetOltIPMulticastHostCopyResponse Response {
                get {
                    return (GetOltIPMulticastHostCopyResponse)base.Response;
                }
            }
        }
    }
}
