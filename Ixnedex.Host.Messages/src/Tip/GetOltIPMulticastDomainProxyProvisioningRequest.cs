/*
 * Builds the Get request for one IP multicast domain's proxy provisioning, identified only by
 * DomainId, and sends it over an OltCommunication connection. Each TrySend overload hands this
 * request and a fresh empty response to olt.Send and wraps the outcome in SendResult. The
 * SendResult constructor checks that a successful response echoes the same DomainId. Each Send
 * overload calls TrySend and then ThrowErrorExceptions on the result. Packing, unpacking, byte
 * length and equality all come from the base class, which holds the single two-byte DomainId
 * field.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltIPMulticastDomainProxyProvisioningRequest : GetOltIPMulticastDomainProxyProvisioningRequestBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<GetOltIPMulticastDomainProxyProvisioningRequest>
    {
        public GetOltIPMulticastDomainProxyProvisioningRequest() : base() { }
        
        /// <summary>
        /// Create a new GetOltIPMulticastDomainProxyProvisioningRequest with all properties set.
        /// </summary>
        /// <param name="domainId">
        // IP multicast domain id. Each ONU may be provisioned with only one proxy provisioning profile belonging to domain.
        // Minimum value: 0
        // Maximum value: 127
        /// </param>
        public GetOltIPMulticastDomainProxyProvisioningRequest(ushort domainId) : this() {
            // DomainId goes through the base setter, which stores any ushort as given and raises
            // PropertyChanged only when the value differs, so constructing with 0 raises no event.
            DomainId = domainId;
        }
        
        /// <summary>
        /// Explicit interface implementation, so this ID is visible only through an IMessagePart
        /// reference, not on the class itself.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0150; } }
        
        /// <summary>
        /// TrySend can still throw: the SendResult constructor raises IDFieldMismatchException when
        /// a successful response carries a different DomainId.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new GetOltIPMulticastDomainProxyProvisioningRequest.SendResult(
                olt.Send(this, new GetOltIPMulticastDomainProxyProvisioningResponse())
            );
        }
        
        /// <summary>
        /// The only difference from TrySend is the ThrowErrorExceptions call, which is made after
        /// the ID check has already run inside SendResult.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            GetOltIPMulticastDomainProxyProvisioningRequest.SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new GetOltIPMulticastDomainProxyProvisioningRequest.SendResult(
                olt.Send(this, new GetOltIPMulticastDomainProxyProvisioningResponse(), timeout)
            );
        }
        
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            GetOltIPMulticastDomainProxyProvisioningRequest.SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        /// <summary>
        /// Same as the TimeSpan overload, but the timeout is given in milliseconds and passed to
        /// olt.Send unchanged.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new GetOltIPMulticastDomainProxyProvisioningRequest.SendResult(
                olt.Send(this, new GetOltIPMulticastDomainProxyProvisioningResponse(), timeoutMs)
            );
        }
        
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetOltIPMulticastDomainProxyProvisioningRequest.SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Null gives false; otherwise equality rests on base.Equals, which compares DomainId.
        /// </summary>
        public bool Equals(GetOltIPMulticastDomainProxyProvisioningRequest other) {
            if (other == null) return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        /// <summary>
        /// No fields are added here, so the length stays at the base's 2 bytes for DomainId.
        /// </summary>
        public override int GetByteLength() {
            int total = base.GetByteLength();
            return total;
        }

        /// <summary>
        /// DomainId is the only field and a value type, so copying it yields an independent clone.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningRequest Clone() {
            var other = new GetOltIPMulticastDomainProxyProvisioningRequest();
            other.DomainId = DomainId;
            return other;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// Returns a Response packet with properties set to matching values of this request.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningResponse ToSetResponse() {
            // Only DomainId is carried over; every other field of the Set response keeps whatever
            // its constructor sets.
            var response = new SetOltIPMulticastDomainProxyProvisioningResponse();
            response.DomainId = DomainId;
            return response;
        }
        
        /// <summary>
        /// Provides details of a request made by a Send() or TrySend() call.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            /// <summary>
            /// The ID check runs only when IsSuccess is true. For example, a request with DomainId
            /// 5 answered by a response with DomainId 7 throws with the message "ID field mismatch!
            /// DomainId value was 5, is now 7".
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
                if (IsSuccess) {
                    if (!this.Request.DomainId.Equals(this.Response.DomainId)) {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", this.Request.DomainId, this.Response.DomainId));
                    }
                }
            }
            
            #region New shadow properties
            /// <summary>
            /// The original request.
            /// </summary>
            public new GetOltIPMulticastDomainProxyProvisioningRequest Request {
                // Casts the base result's Request to this type; an object of any other type here
                // would raise InvalidCastException.
                get { return (GetOltIPMulticastDomainProxyProvisioningRequest)(base.Request); }
            }
            /// <summary>
            /// The received response.
            /// </summary>
            public new GetOltIPMulticastDomainProxyProvisioningResponse Response {
                // Casts base.Response the same way, with the same InvalidCastException on a type
                // mismatch.
                get { return (GetOltIPMulticastDomainProxyProvisioningResponse)(base.Response); }
            }
            #endregion New shadow properties
        }
    }
}
