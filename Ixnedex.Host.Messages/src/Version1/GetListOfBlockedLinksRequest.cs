/*
 * Builds message 69, which asks the OLT for its blocked links. The request has no payload: Pack
 * and Unpack do nothing, its length is zero, every non-null instance compares equal, and Clone
 * just makes a new instance. Each send gives the connection a new GetListOfBlockedLinksResponse to
 * fill and wraps the outcome in a SendResult. The TrySend overloads return that result as it is.
 * The Send overloads then call ThrowErrorExceptions.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetListOfBlockedLinksRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetListOfBlockedLinksRequest> {
        /// <summary>
        /// The ID 69 matches the ID of GetListOfBlockedLinksResponse.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return (ushort) 69;
            }
        }

        /// <summary>
        /// The response passed in starts with an empty LinkMacs list. The connection is expected to
        /// fill it.
        /// </summary>
        public GetListOfBlockedLinksRequest.SendResult TrySend(OltCommunication olt) {
            return new GetListOfBlockedLinksRequest.SendResult(olt.Send((IMessageRequest) this, (IMessageResponse) new GetListOfBlockedLinksResponse()));
        }

        /// <summary>
        /// TrySend builds the result first. ThrowErrorExceptions then turns a failed result into an
        /// exception.
        /// </summary>
        public GetListOfBlockedLinksRequest.SendResult Send(OltCommunication olt) {
            GetListOfBlockedLinksRequest.SendResult sendResult = this.TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// This version passes a TimeSpan timeout on to olt.Send.
        /// </summary>
        public GetListOfBlockedLinksRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new GetListOfBlockedLinksRequest.SendResult(olt.Send((IMessageRequest) this, (IMessageResponse) new GetListOfBlockedLinksResponse(), timeout));
        }

        public GetListOfBlockedLinksRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            GetListOfBlockedLinksRequest.SendResult sendResult = this.TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// This version passes an int timeout in milliseconds on to olt.Send.
        /// </summary>
        public GetListOfBlockedLinksRequest.SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new GetListOfBlockedLinksRequest.SendResult(olt.Send((IMessageRequest) this, (IMessageResponse) new GetListOfBlockedLinksResponse(), timeoutMs));
        }

        public GetListOfBlockedLinksRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            GetListOfBlockedLinksRequest.SendResult sendResult = this.TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// The request has no state, so any non-null instance is equal and only null gives false.
        /// </summary>
        public bool Equals(GetListOfBlockedLinksRequest other) {
            if (ReferenceEquals((object) other, (object) null))
                return false;
            return true;
        }

        /// <summary>
        /// Nothing is written, so the request is an empty payload.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
        }

        public override void Unpack(BinaryReader reader) {
        }

        /// <summary>
        /// The length is zero, which agrees with the empty Pack.
        /// </summary>
        public virtual int GetByteLength() {
            int num = 0;
            return num;
        }

        public GetListOfBlockedLinksRequest Clone() {
            return new GetListOfBlockedLinksRequest();
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Unlike requests that carry an ID, this result has no field to check against the
        /// response.
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
              : base(result) {
            }

            public new GetListOfBlockedLinksRequest Request {
                get {
                    return (GetListOfBlockedLinksRequest) base.Request;
                }
            }

            public new GetListOfBlockedLinksResponse Response {
                get {
                    return (GetListOfBlockedLinksResponse) base.Response;
                }
            }
        }
    }
}
