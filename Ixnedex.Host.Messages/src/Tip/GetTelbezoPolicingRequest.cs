/*
 * Builds and sends the TELBEZO get-policing request for one ONU port. TrySend overloads pass this
 * request and a blank GetTelbezoPolicingResponse to OltCommunication.Send, with no timeout, a
 * TimeSpan or milliseconds, and wrap the outcome in SendResult; Send overloads add
 * ThrowErrorExceptions. SendResult rejects a successful reply whose TargetPort does not equal the
 * port asked for. TelbezoPolicingUtil.TryGet builds one of these requests from its cached port to
 * refresh its values.
 */
namespace Ixnedex.Host.Messages.Tip {
    public class GetTelbezoPolicingRequest : GetTelbezoPolicingRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetTelbezoPolicingRequest> {
        public GetTelbezoPolicingRequest() {
        }
        /// <summary>
        /// The port goes through the TargetPort setter after the parameterless constructor has set
        /// the base defaults.
        /// </summary>
        public GetTelbezoPolicingRequest(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort) : 
                this() {
            this.TargetPort = targetPort;
        }
        
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
            get {
                // Shared with GetTelbezoPolicingResponse; the descriptor registers the pair under 270,
                // and its set counterpart uses 271.
                return 270;
            }
        }
        
        /// <summary>
        /// Throws IDFieldMismatchException from the SendResult constructor when a successful reply
        /// names another port; otherwise the caller must check IsSuccess.
        /// </summary>
        public GetTelbezoPolicingRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new GetTelbezoPolicingRequest.SendResult(olt.Send(this, new GetTelbezoPolicingResponse()));
        }
        
        /// <summary>
        /// Turns any error recorded in the result into an exception before returning it.
        /// </summary>
        public GetTelbezoPolicingRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            GetTelbezoPolicingRequest.SendResult r = this.TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }
        
        /// <summary>
        /// Timeout variants only differ in how the limit is passed to the connection: TimeSpan
        /// here, milliseconds below.
        /// </summary>
        public GetTelbezoPolicingRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            return new GetTelbezoPolicingRequest.SendResult(olt.Send(this, new GetTelbezoPolicingResponse(), timeout));
        }
        
        public GetTelbezoPolicingRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            GetTelbezoPolicingRequest.SendResult r = this.TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }
        
        public GetTelbezoPolicingRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new GetTelbezoPolicingRequest.SendResult(olt.Send(this, new GetTelbezoPolicingResponse(), timeoutMs));
        }
        
        public GetTelbezoPolicingRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetTelbezoPolicingRequest.SendResult r = this.TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }
        
        public bool Equals(GetTelbezoPolicingRequest other) {
            // Reference null check through object, then all field comparison in the base Equals.
            if ((other as object) == null) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// The request has no fields beyond its base, so wire format and length come from
        /// GetTelbezoPolicingRequestBase.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int size = base.GetByteLength();
            return size;
        }
        
        /// <summary>
        /// The port is taken through its Clone and cast back to the label base type before going
        /// through the setter.
        /// </summary>
        public GetTelbezoPolicingRequest Clone() {
            GetTelbezoPolicingRequest retVal = new GetTelbezoPolicingRequest();
            retVal.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            return retVal;
        }
        
        object System.ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Produces the set response that only echoes the port; GetTelbezoPolicingDescriptor
        /// registers this as the request converter for ID 271.
        /// </summary>
        public SetTelbezoPolicingResponse ToSetResponse() {
            SetTelbezoPolicingResponse retVal = new SetTelbezoPolicingResponse();
            retVal.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            return retVal;
        }
        
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result) {
                // Checked only when IsSuccess is true; unsuccessful results are returned without
                // comparing ports.
                if ((this.IsSuccess && (!this.Request.TargetPort.Equals(this.Response.TargetPort)))) {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }
            
            /// <summary>
            /// Casts assume the framework paired this request with a GetTelbezoPolicingResponse, as
            /// TrySend does.
            /// </summary>
            public new GetTelbezoPolicingRequest Request {
                get {
                    return ((GetTelbezoPolicingRequest)((object)base.Request));
                }
            }
            
            /// <summary>
            /// Typed view of the reply filled in by the connection.
            /// </summary>
            public new GetTelbezoPolicingResponse Response {
                get {
                    return ((GetTelbezoPolicingResponse)((object)base.Response));
                }
            }
        }
    }
}
