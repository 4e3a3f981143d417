using OltCommunicationLib;
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.MessageOutcomes;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// Query OLT's maximum and minimum transmit rates and OAM Discovery Timeout
    /// </summary>
    public class GetOamRateRequest : GetOamRateRequestBase, IMessageRequest, ICloneable, IEquatable<GetOamRateRequest> {
        
        /// <summary>
        /// Constructs a new instance of the GetOamRateRequest class.
        /// </summary>
        public GetOamRateRequest() {
        }
        
        ushort IMessagePart.MessageID {
            get {
                // Message id 0 is returned here and also by GetOamRateResponse.
                return 0;
            }
        }
        
        /// <summary>
        /// Exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        public GetOamRateRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            GetOamRateRequest.SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Non-exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <returns></returns>
        public GetOamRateRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            // Unlike the GPIO request, SendResult makes no ID check, because this message has no
            // ID field.
            return new GetOamRateRequest.SendResult(olt.Send(this, new GetOamRateResponse()));
        }
        
        /// <summary>
        /// Exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeout">Maximum amount of time to wait for response from OLT.</param>
        public GetOamRateRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            GetOamRateRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Non-exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeout">Maximum amount of time to wait for response from OLT.</param>
        /// <returns></returns>
        public GetOamRateRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new GetOamRateRequest.SendResult(olt.Send(this, new GetOamRateResponse(), timeout));
        }
        
        /// <summary>
        /// Exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeoutMs">Maximum amount of time to wait for response from OLT, in milliseconds.</param>
        public GetOamRateRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetOamRateRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Non-exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeoutMs">Maximum amount of time to wait for response from OLT, in milliseconds.</param>
        /// <returns></returns>
        public GetOamRateRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new GetOamRateRequest.SendResult(olt.Send(this, new GetOamRateResponse(), timeoutMs));
        }
        
        public bool Equals(GetOamRateRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// Pack all the fields of the message into the specified BinaryWriter.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            // Pack base class fields
            base.Pack(writer);
        }

        /// <summary>
        ///Unpacks all the members of the message from the specified BinaryReader
        ///if there are not enough bytes to unpack the message, or if any of the
        ///fields have invalid values, a ArgumentException will be thrown.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) {
            // Unpack base class fields
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int len = base.GetByteLength();
            return len;
        }
        
        /// <summary>
        /// Makes a copy of the current object.
        /// </summary>
        public GetOamRateRequest Clone() {
            // Nothing is copied, so the request's base class contributes no state that Clone
            // preserves.
            GetOamRateRequest copy = new GetOamRateRequest();
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Create the corresponding SetOamRateResponse equivalent
        /// of the current request
        /// </summary>
        public SetOamRateResponse ToSetResponse() {
            // The result is empty. No rate values are carried over from the request.
            SetOamRateResponse copy = new SetOamRateResponse();
            return copy;
        }
        
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            
            /// <summary>
            /// No request and response field comparison is made, so a successful send is taken as
            /// is.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result) {
            }
            
            public new GetOamRateRequest Request {
                get {
                    return ((GetOamRateRequest)(base.Request));
                }
            }
            
            public new GetOamRateResponse Response {
                get {
                    return ((GetOamRateResponse)(base.Response));
                }
            }
        }
    }
}
