using OltCommunicationLib;
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.MessageOutcomes;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// This message is used to query the state of selected OLT GPIO pins.
    /// </summary>
    public class GetOltGpioStateRequest : SetOltGpioStateResponseBase, IMessageRequest, ICloneable, IEquatable<GetOltGpioStateRequest> {
        
        /// <summary>
        /// Constructs a new instance of the GetOltGpioStateRequest class.
        /// </summary>
        public GetOltGpioStateRequest() {
        }
        
        /// <summary>
        /// Constructs a new instance of the GetOltGpioStateRequest class
        /// with the specified values.
        /// </summary>
        public GetOltGpioStateRequest(OltGpioPurpose purpose, bool state) : 
                this() {
            // The base constructor with these same arguments is not chained here. The default
            // constructor runs first, then the setters.
            this.Purpose = purpose;
            this.State = state;
        }
        
        ushort IMessagePart.MessageID {
            get {
                // Id 289 matches GetOltGpioStateResponse and the descriptor. The request and the
                // response must agree on it.
                return 289;
            }
        }
        
        /// <summary>
        /// Exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        public GetOltGpioStateRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            GetOltGpioStateRequest.SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Non-exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <returns></returns>
        public GetOltGpioStateRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            // A new empty response is passed as the object to unpack into. The returned SendResult
            // checks that Purpose matches.
            return new GetOltGpioStateRequest.SendResult(olt.Send(this, new GetOltGpioStateResponse()));
        }
        
        /// <summary>
        /// Exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeout">Maximum amount of time to wait for response from OLT.</param>
        public GetOltGpioStateRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            GetOltGpioStateRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Non-exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeout">Maximum amount of time to wait for response from OLT.</param>
        /// <returns></returns>
        public GetOltGpioStateRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new GetOltGpioStateRequest.SendResult(olt.Send(this, new GetOltGpioStateResponse(), timeout));
        }
        
        /// <summary>
        /// Exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeoutMs">Maximum amount of time to wait for response from OLT, in milliseconds.</param>
        public GetOltGpioStateRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetOltGpioStateRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Non-exception-throwing call. Returns response if successful.
        /// </summary>
        /// <param name="olt">Communication interface with the OLT.</param>
        /// <param name="timeoutMs">Maximum amount of time to wait for response from OLT, in milliseconds.</param>
        /// <returns></returns>
        public GetOltGpioStateRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new GetOltGpioStateRequest.SendResult(olt.Send(this, new GetOltGpioStateResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Compares only the fields defined in the base class.
        /// </summary>
        public bool Equals(GetOltGpioStateRequest other) {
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
        public GetOltGpioStateRequest Clone() {
            // Only Purpose and State exist, so this copy is complete.
            GetOltGpioStateRequest copy = new GetOltGpioStateRequest();
            copy.Purpose = this.Purpose;
            copy.State = this.State;
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Create the corresponding SetOltGpioStateResponse equivalent
        /// of the current request
        /// </summary>
        public SetOltGpioStateResponse ToSetResponse() {
            // Converts to the Set response shape. The descriptor uses this under message id 288.
            SetOltGpioStateResponse copy = new SetOltGpioStateResponse();
            copy.Purpose = this.Purpose;
            copy.State = this.State;
            return copy;
        }
        
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result) {
                // On success, a Purpose that differs between request and response throws from the
                // constructor. TrySend therefore can still throw.
                if (this.IsSuccess && 
                    !Request.Purpose.Equals(Response.Purpose)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Purpose value was {0}, is now {1}", Request.Purpose, Response.Purpose));
                }
            }
            
            public new GetOltGpioStateRequest Request {
                get {
                    // A cast is safe here because TrySend always sends this type.
                    return ((GetOltGpioStateRequest)(base.Request));
                }
            }
            
            public new GetOltGpioStateResponse Response {
                get {
                    return ((GetOltGpioStateResponse)(base.Response));
                }
            }
        }
    }
}
