/*
 * Delete TELBEZO classification request: it inherits the TargetPort and Rules layout of the Get
 * Classification response base, adds no fields of its own, and reports message ID 311. TrySend
 * passes the request and a fresh DeleteTelbezoClassificationResponse to OltCommunication.Send and
 * wraps the outcome in SendResult. The SendResult constructor rejects a successful reply whose
 * TargetPort differs from the request's. Send does the same and then calls ThrowErrorExceptions on
 * the result. Clone and the To... methods build new messages from clones of TargetPort and Rules.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System.IO;
    using OltCommunicationLib;
    using System.Collections.Generic;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using System;
    
    
    public class DeleteTelbezoClassificationRequest : GetTelbezoClassificationResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteTelbezoClassificationRequest> {
        
        public DeleteTelbezoClassificationRequest() {
        }
        
        /// <summary>
        /// Both constructors append the rules to the existing Rules list instead of replacing that
        /// list.
        /// </summary>
        public DeleteTelbezoClassificationRequest(TelbezoOnuPortLabelBase targetPort, IEnumerable<TelbezoOnuClassifRule> rules) : 
                this() {
            this.TargetPort = targetPort;
            this.Rules.AddRange(rules);
        }
        
        public DeleteTelbezoClassificationRequest(TelbezoOnuPortLabelBase targetPort, params TelbezoOnuClassifRule[] rules) : 
                this() {
            this.TargetPort = targetPort;
            this.Rules.AddRange(rules);
        }
        
        /// <summary>
        /// 311 is the decimal form of 0x137, the ID given to DeleteTelbezoClassificationDescriptor;
        /// DeleteTelbezoClassificationResponse returns the same value.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 311;
            }
        }
        
        /// <summary>
        /// Even the Try variants can throw. The SendResult constructor raises
        /// IDFieldMismatchException when the send succeeded but the response's TargetPort does not
        /// equal the request's; other outcomes stay in the result for the caller to inspect.
        /// </summary>
        public DeleteTelbezoClassificationRequest.SendResult TrySend(OltCommunication olt) {
            return new DeleteTelbezoClassificationRequest.SendResult(olt.Send(this, new DeleteTelbezoClassificationResponse()));
        }
        
        /// <summary>
        /// Equivalent to TrySend followed by ThrowErrorExceptions, so failures reported in the
        /// result become exceptions. The TimeSpan and millisecond timeout overloads follow the same
        /// pattern.
        /// </summary>
        public DeleteTelbezoClassificationRequest.SendResult Send(OltCommunication olt) {
            DeleteTelbezoClassificationRequest.SendResult t1109 = this.TrySend(olt);
            t1109.ThrowErrorExceptions();
            return t1109;
        }
        
        public DeleteTelbezoClassificationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new DeleteTelbezoClassificationRequest.SendResult(olt.Send(this, new DeleteTelbezoClassificationResponse(), timeout));
        }
        
        public DeleteTelbezoClassificationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            DeleteTelbezoClassificationRequest.SendResult t1110 = this.TrySend(olt, timeout);
            t1110.ThrowErrorExceptions();
            return t1110;
        }
        
        public DeleteTelbezoClassificationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new DeleteTelbezoClassificationRequest.SendResult(olt.Send(this, new DeleteTelbezoClassificationResponse(), timeoutMs));
        }
        
        public DeleteTelbezoClassificationRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            DeleteTelbezoClassificationRequest.SendResult t1111 = this.TrySend(olt, timeoutMs);
            t1111.ThrowErrorExceptions();
            return t1111;
        }
        
        /// <summary>
        /// Null gives false; otherwise the base comparison alone decides, since this type declares
        /// no fields.
        /// </summary>
        public bool Equals(DeleteTelbezoClassificationRequest other) {
            if ((other == null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// Pack, Unpack and GetByteLength defer to the base unchanged, so the wire form is exactly
        /// that of the Get Classification response base.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }
        
        /// <summary>
        /// The copy receives the result of TargetPort.Clone, cast back to TelbezoOnuPortLabelBase,
        /// and the result of Rules.Clone, rather than the references held by this request.
        /// </summary>
        public DeleteTelbezoClassificationRequest Clone() {
            DeleteTelbezoClassificationRequest t1112 = new DeleteTelbezoClassificationRequest();
            t1112.TargetPort = ((TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            t1112.Rules = this.Rules.Clone();
            return t1112;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// ToGetResponse and ToAddRequest copy the same two fields the same way as Clone, only into
        /// a different message type. They back the descriptor's request converters.
        /// </summary>
        public GetTelbezoClassificationResponse ToGetResponse() {
            GetTelbezoClassificationResponse t1113 = new GetTelbezoClassificationResponse();
            t1113.TargetPort = ((TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            t1113.Rules = this.Rules.Clone();
            return t1113;
        }
        
        public AddTelbezoClassificationRequest ToAddRequest() {
            AddTelbezoClassificationRequest t1114 = new AddTelbezoClassificationRequest();
            t1114.TargetPort = ((TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            t1114.Rules = this.Rules.Clone();
            return t1114;
        }
        
        /// <summary>
        /// Typed send result. Request and Response hide the base properties and cast them to the
        /// delete types, relying on TrySend having passed exactly these types to
        /// OltCommunication.Send.
        /// </summary>
        public class SendResult : SendMessageResponse {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                // The check is skipped for failed sends. For a successful send, a reply whose
                // TargetPort differs from the one sent throws, and the message includes both
                // values.
                if ((this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                }
            }
            
            public new DeleteTelbezoClassificationRequest Request {
                get {
                    return ((DeleteTelbezoClassificationRequest)(base.Request));
                }
            }
            
            public new DeleteTelbezoClassificationResponse Response {
                get {
                    return ((DeleteTelbezoClassificationResponse)(base.Response));
                }
            }
        }
    }
}
