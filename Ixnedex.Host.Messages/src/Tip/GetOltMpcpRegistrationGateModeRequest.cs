/*
 * Builds the Get request for a port's MPCP registration gate mode, whose only field is the Port
 * label, and sends it to the OLT. TrySend passes this request and a new empty
 * GetOltMpcpRegistrationGateModeResponse to olt.Send and wraps the result. Each Send overload then
 * adds a ThrowErrorExceptions call. On success, the SendResult constructor compares the request's
 * Port with the response's Port and throws on a mismatch, so both TrySend and Send can throw in
 * that case.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltMpcpRegistrationGateModeRequest : GetOltMpcpRegistrationGateModeRequestBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<GetOltMpcpRegistrationGateModeRequest>
    {
        public GetOltMpcpRegistrationGateModeRequest() : base() { }
        
        /// <summary>
        /// Create a new GetOltMpcpRegistrationGateModeRequest with all properties set.
        /// </summary>
        /// <param name="port">
        // OLT EPON port to control
        /// </param>
        public GetOltMpcpRegistrationGateModeRequest(Utilities.PortLabel port) : this() {
            // Chains to the parameterless constructor first, so the base defaults are in place
            // before Port is assigned.
            Port = port;
        }
        
        /// <summary>
        /// Same ID 0x0186 as the response and the descriptor; exposed only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0186; } }
        
        public GetOltMpcpRegistrationGateModeRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new GetOltMpcpRegistrationGateModeRequest.SendResult(
                olt.Send(this, new GetOltMpcpRegistrationGateModeResponse())
            );
        }
        
        /// <summary>
        /// Send delegates to TrySend, then calls ThrowErrorExceptions on the result before
        /// returning it.
        /// </summary>
        public GetOltMpcpRegistrationGateModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            GetOltMpcpRegistrationGateModeRequest.SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        public GetOltMpcpRegistrationGateModeRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new GetOltMpcpRegistrationGateModeRequest.SendResult(
                olt.Send(this, new GetOltMpcpRegistrationGateModeResponse(), timeout)
            );
        }
        
        public GetOltMpcpRegistrationGateModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            GetOltMpcpRegistrationGateModeRequest.SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        /// <summary>
        /// The int overload passes a timeout in milliseconds straight to olt.Send.
        /// </summary>
        public GetOltMpcpRegistrationGateModeRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new GetOltMpcpRegistrationGateModeRequest.SendResult(
                olt.Send(this, new GetOltMpcpRegistrationGateModeResponse(), timeoutMs)
            );
        }
        
        public GetOltMpcpRegistrationGateModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetOltMpcpRegistrationGateModeRequest.SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Null yields false; otherwise the comparison defers to base.Equals.
        /// </summary>
        public bool Equals(GetOltMpcpRegistrationGateModeRequest other) {
            if (other == null) return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int total = base.GetByteLength();
            return total;
        }

        /// <summary>
        /// Port is copied through Port.Clone() instead of assigning the same reference.
        /// </summary>
        public GetOltMpcpRegistrationGateModeRequest Clone() {
            var other = new GetOltMpcpRegistrationGateModeRequest();
            other.Port = Port.Clone();
            return other;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// Returns a Response packet with properties set to matching values of this request.
        /// </summary>
        public SetOltMpcpRegistrationGateModeResponse ToSetResponse() {
            // The Set response gets only a cloned Port; the descriptor's request converter calls
            // this method.
            var response = new SetOltMpcpRegistrationGateModeResponse();
            response.Port = Port.Clone();
            return response;
        }
        
        /// <summary>
        /// Provides details of a request made by a Send() or TrySend() call.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            /// <summary>
            /// Only successful results are checked, using PortLabel.Equals. If a request for one
            /// port is answered by a response naming another, IDFieldMismatchException is thrown
            /// with both labels formatted into the message.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
                if (IsSuccess) {
                    if (!this.Request.Port.Equals(this.Response.Port)) {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    }
                }
            }
            
            #region New shadow properties
            /// <summary>
            /// The original request.
            /// </summary>
            public new GetOltMpcpRegistrationGateModeRequest Request {
                // Casts the base result's request back to this type; an object of any other type
                // raises InvalidCastException.
                get { return (GetOltMpcpRegistrationGateModeRequest)(base.Request); }
            }
            /// <summary>
            /// The received response.
            /// </summary>
            public new GetOltMpcpRegistrationGateModeResponse Response {
                get { return (GetOltMpcpRegistrationGateModeResponse)(base.Response); }
            }
            #endregion New shadow properties
        }
    }
}
