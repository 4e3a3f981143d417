/*
 * Defines the Get Floating IPv6 Service Binding request, message ID 490, which carries no fields
 * of its own and relies entirely on its base class for serialization and equality. It is sent
 * through an OltCommunication connection, and the nested SendResult exposes the request and
 * response with their concrete types.
 */
namespace Ixnedex.Host.Messages.Tip {
    public class GetFloatingIpv6ServiceBindingRequest : GetFloatingIpv6ServiceBindingRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetFloatingIpv6ServiceBindingRequest> {
        public GetFloatingIpv6ServiceBindingRequest() {
        }

        /// <summary>
        /// 490
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
            get {
                // ID 490 identifies this request to the framework.
                return ((ushort)(490));
            }
        }

        public GetFloatingIpv6ServiceBindingRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            // A new, empty response object is supplied for the connection to fill, and the outcome
            // is wrapped without any ID check, because this message has no ID field to compare.
            return new GetFloatingIpv6ServiceBindingRequest.SendResult(olt.Send(this, new GetFloatingIpv6ServiceBindingResponse()));
        }

        public GetFloatingIpv6ServiceBindingRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            // Converts errors reported in the result into exceptions before returning it.
            GetFloatingIpv6ServiceBindingRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetFloatingIpv6ServiceBindingRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            // Passes a TimeSpan timeout through to the connection.
            return new GetFloatingIpv6ServiceBindingRequest.SendResult(olt.Send(this, new GetFloatingIpv6ServiceBindingResponse(), timeout));
        }

        public GetFloatingIpv6ServiceBindingRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            GetFloatingIpv6ServiceBindingRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetFloatingIpv6ServiceBindingRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            // Passes an int timeout in milliseconds through to the connection.
            return new GetFloatingIpv6ServiceBindingRequest.SendResult(olt.Send(this, new GetFloatingIpv6ServiceBindingResponse(), timeoutMs));
        }

        public GetFloatingIpv6ServiceBindingRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetFloatingIpv6ServiceBindingRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetFloatingIpv6ServiceBindingRequest other) {
            if ((other == null)) {
                return false;
            }
            // Null gives false; otherwise the base comparison decides.
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer) {
            // Pack, Unpack and GetByteLength add no bytes of their own.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int ret = base.GetByteLength();
            return ret;
        }

        public GetFloatingIpv6ServiceBindingRequest Clone() {
            // Builds a new instance and copies no field values.
            GetFloatingIpv6ServiceBindingRequest ret = new GetFloatingIpv6ServiceBindingRequest();
            return ret;
        }

        object System.ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Create a new response message with all field values copied
        /// from this message.
        /// </summary>
        public SetFloatingIpv6ServiceBindingResponse ToSetResponse() {
            // Returns a new Set response with no values assigned, matching the request's lack of
            // fields.
            SetFloatingIpv6ServiceBindingResponse ret = new SetFloatingIpv6ServiceBindingResponse();
            return ret;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result) {
            }

            public new GetFloatingIpv6ServiceBindingRequest Request {
                get {
                    // The cast holds because TrySend always passes this request object.
                    return ((GetFloatingIpv6ServiceBindingRequest)(base.Request));
                }
            }

            public new GetFloatingIpv6ServiceBindingResponse Response {
                get {
                    // The cast holds because TrySend always supplies a
                    // GetFloatingIpv6ServiceBindingResponse.
                    return ((GetFloatingIpv6ServiceBindingResponse)(base.Response));
                }
            }
        }
    }
}
