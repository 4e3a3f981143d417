/*
 * Builds the request that asks an OLT for the dynamic bridging entries of one link and sends it
 * over an OltCommunication connection. The link is identified by a MAC address. Each TrySend
 * overload hands olt.Send this request plus a new empty GetOltDynamicBridgingEntriesResponse, then
 * wraps what comes back in SendResult, whose constructor checks that the reply carries the same
 * Link. Each Send overload does the same and then raises any recorded error through
 * ThrowErrorExceptions. Pack, Unpack and GetByteLength describe the wire body, which is only the
 * 6-byte Link.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Get OLT dynamic bridging entries for link
    /// </summary>
    public class GetOltDynamicBridgingEntriesRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltDynamicBridgingEntriesRequest> {
        /// <summary>
        /// Never null once constructed, because the constructor allocates an empty MacAddress and
        /// the setter rejects null.
        /// </summary>
        private MacAddress link;

        public GetOltDynamicBridgingEntriesRequest() {
            this.link = new MacAddress();
        }

        public GetOltDynamicBridgingEntriesRequest(MacAddress link) : this() {
            this.Link = link;
        }

        /// <summary>
        /// Link to get entries for
        /// </summary>
        public MacAddress Link {
            get { return link; }
            set {
                // The equality check runs before the null check. An unchanged value returns early
                // without raising PropertyChanged.
                if (value == this.Link) return;
                if (value == null) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }


        ushort IMessagePart.MessageID {
            // Message number 40, the same number the response class and the message descriptor
            // use.
            get { return 40; }
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult TrySend(OltCommunication olt) {
            return new GetOltDynamicBridgingEntriesRequest.SendResult(olt.Send(this, new GetOltDynamicBridgingEntriesResponse()));
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult Send(OltCommunication olt) {
            GetOltDynamicBridgingEntriesRequest.SendResult result = this.TrySend(olt);
            // Unlike TrySend, this raises the result's errors via ThrowErrorExceptions before
            // returning it.
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new GetOltDynamicBridgingEntriesRequest.SendResult(olt.Send(this, new GetOltDynamicBridgingEntriesResponse(), timeout));
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            GetOltDynamicBridgingEntriesRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs) {
            return new GetOltDynamicBridgingEntriesRequest.SendResult(olt.Send(this, new GetOltDynamicBridgingEntriesResponse(), timeoutMs));
        }

        public GetOltDynamicBridgingEntriesRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs) {
            GetOltDynamicBridgingEntriesRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOltDynamicBridgingEntriesRequest other) {
            if (other == null) return false;

            // Only Link identifies a request, so two requests for the same link are equal.
            return Link.Equals(other.Link);
        }        

        public override void Pack(BinaryWriter writer) {

            // The body is only the Link. Unpack reads it back into the existing MacAddress object
            // rather than a new one.
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            // Any failure while reading is replaced by a MessageUnpackException naming the field,
            // and the original exception is not carried along.
            try { Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
        }

        public virtual int GetByteLength() {
            int length = 0;
            // Counts 6 bytes for the Link. This has to stay in step with what Pack writes.
            length += 6;
            return length;
        }

        public GetOltDynamicBridgingEntriesRequest Clone() {
            GetOltDynamicBridgingEntriesRequest newObj = new GetOltDynamicBridgingEntriesRequest();

            // Link is cloned because Unpack writes into the existing MacAddress. A shared instance
            // would let unpacking one request change the other.
            newObj.Link = this.Link.Clone();
            return newObj;
        }
        
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Holds the results of sending a request, including what data the response contained
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {

                    // A successful reply whose Link differs from the one requested is rejected by
                    // throwing here, so even TrySend can throw. Response is only dereferenced when
                    // IsSuccess is true.
                    if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}",
                            this.Request.Link, this.Response.Link));
            }

            /// <summary>
            /// The request that was sent to the OLT
            /// </summary>
            public new GetOltDynamicBridgingEntriesRequest Request {
                // Casts back the request that TrySend passed to olt.Send.
                get { return (GetOltDynamicBridgingEntriesRequest) base.Request; }
            }

            /// <summary>
            /// Return value from the OLT, or null if none was given
            /// </summary>        
            public new GetOltDynamicBridgingEntriesResponse Response {
                get { return (GetOltDynamicBridgingEntriesResponse) base.Response; }
            }
        }    
        
    }
}
