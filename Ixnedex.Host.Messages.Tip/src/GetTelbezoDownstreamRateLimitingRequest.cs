/*
 * Holds the get-downstream-rate-limiting request, whose only payload is the target ONU port label,
 * and sends it to the OLT. Each Send overload creates an empty response, lets
 * OltCommunication.Send fill it, and wraps the outcome in SendResult, which checks that the
 * response names the same port. Pack, Unpack and GetByteLength all work on TargetPort alone, and
 * Clone and ToSetResponse copy it through TargetPort.Clone.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class GetTelbezoDownstreamRateLimitingRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoDownstreamRateLimitingRequest> {
        private TelbezoOnuPortLabel targetPort;

        public GetTelbezoDownstreamRateLimitingRequest() : base() {
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Chains to the parameterless constructor first and then goes through the TargetPort
        /// setter, so a null argument throws ArgumentNullException.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingRequest(TelbezoOnuPortLabel targetPort) : this() {
			TargetPort = targetPort;
		}

        public TelbezoOnuPortLabel TargetPort {
            get { return targetPort; }
            set {
                // Because targetPort is never null, Equals, Pack, Unpack, GetByteLength and Clone
                // can call into it without checks.
                if (value == null) { throw new ArgumentNullException(); }
                targetPort = value;
            }
        }

        ushort IMessagePart.MessageID {
            get { return 0x010C; }
        }

        public SendResult Send(OltCommunication olt) {
            var response = new GetTelbezoDownstreamRateLimitingResponse();
            return new SendResult(olt.Send(this, response));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            var response = new GetTelbezoDownstreamRateLimitingResponse();
            return new SendResult(olt.Send(this, response, timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            var response = new GetTelbezoDownstreamRateLimitingResponse();
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        public Boolean Equals(GetTelbezoDownstreamRateLimitingRequest other) {
            if (other == null) { return false; }

            return true
				&& TargetPort.Equals(other.TargetPort)
			;
        }

        public override void Pack(BinaryWriter writer) {
			TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the existing TargetPort object, so the bytes read must follow the layout
        /// that TargetPort.Pack writes.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
			TargetPort.Unpack(reader);
        }

        public Int32 GetByteLength() {
            var result = 0;

			result += TargetPort.GetByteLength();

            return result;
        }

        public GetTelbezoDownstreamRateLimitingRequest Clone() {
			var result = new GetTelbezoDownstreamRateLimitingRequest();

			result.TargetPort = TargetPort.Clone();

			return result;
        }

        object System.ICloneable.Clone() {
            return Clone();
        }

        public SetTelbezoDownstreamRateLimitingResponse ToSetResponse() {
			var result = new SetTelbezoDownstreamRateLimitingResponse();

			result.TargetPort = TargetPort.Clone();

			return result;
        }

        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // On success the response's TargetPort must equal the request's, otherwise the
                // constructor throws IDFieldMismatchException and the caller of Send gets the
                // exception instead of a result. An unsuccessful result skips the check.
                if (IsSuccess && !(Request.TargetPort.Equals(Response.TargetPort)))
					{ throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort)); }
            }

            /// <summary>
            /// The cast holds because every Send overload passes this request, together with a new
            /// GetTelbezoDownstreamRateLimitingResponse, to OltCommunication.Send.
            /// </summary>
            public new GetTelbezoDownstreamRateLimitingRequest Request {
                get { return (GetTelbezoDownstreamRateLimitingRequest)base.Request; }
            }

            public new GetTelbezoDownstreamRateLimitingResponse Response {
                get { return (GetTelbezoDownstreamRateLimitingResponse)base.Response; }
            }
        }
    }
}
