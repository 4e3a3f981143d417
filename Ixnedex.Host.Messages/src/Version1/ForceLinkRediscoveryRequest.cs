/*
 * Models the 0x12 request carrying one MacAddress, Link, which MacAddress packs itself. TrySend
 * pairs the request with a new ForceLinkRediscoveryResponse, sends both over an OltCommunication
 * and wraps the outcome in SendResult. SendResult rejects a successful reply whose Link differs
 * from the request's. Send also calls ThrowErrorExceptions so that errors surface as exceptions.
 */
using System;

using System.ComponentModel;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class ForceLinkRediscoveryRequest : PackableNotifyBase, IMessageRequest, IEquatable<ForceLinkRediscoveryRequest>
    {
        private Utilities.MacAddress link;

        /// <summary>
        /// A default MacAddress keeps Link non-null for Pack, Equals and Clone.
        /// </summary>
        public ForceLinkRediscoveryRequest() : base() {
            link = new Utilities.MacAddress();
        }

        /// <summary>
        /// Goes through the setter, so a null link throws ArgumentNullException.
        /// </summary>
        public ForceLinkRediscoveryRequest(Utilities.MacAddress link) : this() {
            Link = link;
        }

        public Utilities.MacAddress Link {
            get { return link; }
            set {
                // An equal value returns without raising PropertyChanged; null throws
                // ArgumentNullException.
                if (value == Link) { return; }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        ushort IMessagePart.MessageID {
            get {
                return 0x12;
            }
        }

        /// <summary>
        /// Returns an error result rather than throwing. The exception is a successful reply with a
        /// different Link, which makes SendResult throw IDFieldMismatchException.
        /// </summary>
        public ForceLinkRediscoveryRequest.SendResult TrySend(OltCommunication olt) {
            ForceLinkRediscoveryResponse response = new ForceLinkRediscoveryResponse();
            return new ForceLinkRediscoveryRequest.SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// Throws from ThrowErrorExceptions when the exchange failed.
        /// </summary>
        public ForceLinkRediscoveryRequest.SendResult Send(OltCommunication olt) {
            ForceLinkRediscoveryRequest.SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// The timeout overloads only change what is forwarded to olt.Send.
        /// </summary>
        public ForceLinkRediscoveryRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            ForceLinkRediscoveryResponse response = new ForceLinkRediscoveryResponse();
            return new ForceLinkRediscoveryRequest.SendResult(olt.Send(this, response, timeout));
        }

        public ForceLinkRediscoveryRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            ForceLinkRediscoveryRequest.SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public ForceLinkRediscoveryRequest.SendResult TrySend(OltCommunication olt, int timeoutMs) {
            ForceLinkRediscoveryResponse response = new ForceLinkRediscoveryResponse();
            return new ForceLinkRediscoveryRequest.SendResult(olt.Send(this, response, timeoutMs));
        }

        public ForceLinkRediscoveryRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            ForceLinkRediscoveryRequest.SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public bool Equals(ForceLinkRediscoveryRequest other) {
            if (other == null) { return false; }

            return Link.Equals(other.Link);
        }

        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // Any exception while reading is replaced by a MessageUnpackException naming only
                // Link. Unlike the PortLabel messages, no inner FailurePath is kept.
                Link.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Link");
            }
        }
        /// <summary>
        /// Returns 6 bytes, the length of one MAC address.
        /// </summary>
        public virtual int GetByteLength() {
            int sum = 0;
            sum += 6;
            return sum;
        }

        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // On success the reply must echo the same Link. Otherwise construction throws, so
                // the caller never receives a mismatched result.
                if (IsSuccess && !Request.Link.Equals(Response.Link)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            public new ForceLinkRediscoveryRequest Request {
                get {
                    return (ForceLinkRediscoveryRequest)base.Request;
                }
            }

            public new ForceLinkRediscoveryResponse Response {
                get {
                    return (ForceLinkRediscoveryResponse)base.Response;
                }
            }
        }

        public ForceLinkRediscoveryRequest Clone() {
            ForceLinkRediscoveryRequest copy = new ForceLinkRediscoveryRequest();
            // Link is copied through its Clone rather than shared.
            copy.Link = Link.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return Clone();
        }
    }
}
