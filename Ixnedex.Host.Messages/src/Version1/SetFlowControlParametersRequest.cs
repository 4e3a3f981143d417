/*
 * Turns the flow-control parameter payload into a sendable request with message ID 0x000F; the
 * body is the same three 16-bit fields as the Get response it inherits. Each TrySend overload
 * hands the request and a fresh, empty SetFlowControlParametersResponse to the OLT connection and
 * wraps the result. Each Send overload calls the matching TrySend and then raises any error the
 * result holds. ToGetResponse copies the three values into a Get response so the same data can be
 * viewed as one.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
    public class SetFlowControlParametersRequest : GetFlowControlParametersResponseBase, IMessageRequest, IEquatable<SetFlowControlParametersRequest> {
        
        public SetFlowControlParametersRequest() {
        }

        public SetFlowControlParametersRequest(UInt16 queueSize, UInt16 highWm, UInt16 lowLm) : this() {
            this.QueueSize = queueSize;
            this.HighWm = highWm;
            this.LowLm = lowLm;
        }

        /// <summary>
        /// This is an explicit interface member, so the ID is reachable only through IMessagePart.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x000F; } }

        public SendResult TrySend(OltCommunication olt) {
            // A new response object is passed on each call for the connection to fill.
            return new SendResult(olt.Send(this, new SetFlowControlParametersResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            SendResult result = this.TrySend(olt);
            // TrySend returns failures inside the result; Send turns them into exceptions.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetFlowControlParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetFlowControlParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The request has no fields of its own, so equality is the base comparison.
        /// </summary>
        public new bool Equals(SetFlowControlParametersRequest other) {
            if(object.ReferenceEquals(other, null)) return false;
            return base.Equals(other)
                ;
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Builds a new instance and copies the three values through the setters.
        /// </summary>
        public new SetFlowControlParametersRequest Clone() {
            SetFlowControlParametersRequest result = new SetFlowControlParametersRequest();
            result.QueueSize = this.QueueSize;
            result.HighWm = this.HighWm;
            result.LowLm = this.LowLm;
            return result;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        public GetFlowControlParametersResponse ToGetResponse() {
            GetFlowControlParametersResponse response = new GetFlowControlParametersResponse();
            response.QueueSize = this.QueueSize;
            response.HighWm = this.HighWm;
            response.LowLm = this.LowLm;
            return response;
        }

        /// <summary>
        /// Re-exposes Request and Response with this message's types by casting the base values.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {
            }
            public new SetFlowControlParametersRequest Request {
                get { return (SetFlowControlParametersRequest)base.Request; }
            }

            public new SetFlowControlParametersResponse Response {
                get { return (SetFlowControlParametersResponse)base.Response; }
            }
        }
    }
}
