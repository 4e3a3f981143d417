/*
 * Sends a write to an OLT MDIO register under message ID 0x004C, reusing the port, register and
 * value layout of the Get response. Each TrySend overload passes the request and an empty
 * SetOltMdioRegisterResponse to the connection and wraps the outcome in SendResult. On success,
 * the SendResult constructor checks that the response echoes the same port and register. Send
 * overloads call the matching TrySend and then raise any error recorded in the result. Clone and
 * ToGetResponse deep-copy the port label so the copies do not share it with this request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
    public class SetOltMdioRegisterRequest : GetOltMdioRegisterResponseBase, IMessageRequest, IEquatable<SetOltMdioRegisterRequest> {
        
        public SetOltMdioRegisterRequest() {
        }

        public SetOltMdioRegisterRequest(Ixnedex.Host.Messages.Version1.Structures.PortLabel port, UInt16 reg, UInt16 val) : this() {
            this.Port = port;
            this.Reg = reg;
            this.Val = val;
        }

        UInt16 IMessagePart.MessageID { get { return 0x004C; } }

        public SendResult TrySend(OltCommunication olt) {
            // The response object starts empty and is filled by the connection.
            return new SendResult(olt.Send(this, new SetOltMdioRegisterResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            SendResult result = this.TrySend(olt);
            // Unlike in TrySend, failures stored in the result become exceptions here.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOltMdioRegisterResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOltMdioRegisterResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public new bool Equals(SetOltMdioRegisterRequest other) {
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

        public new SetOltMdioRegisterRequest Clone() {
            SetOltMdioRegisterRequest result = new SetOltMdioRegisterRequest();
            // The label is cloned, so editing the clone's port does not change this request.
            result.Port = (Ixnedex.Host.Messages.Version1.Structures.PortLabel)this.Port.Clone();
            result.Reg = this.Reg;
            result.Val = this.Val;
            return result;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        public GetOltMdioRegisterResponse ToGetResponse() {
            GetOltMdioRegisterResponse response = new GetOltMdioRegisterResponse();
            // Lets the written values stand in for a Get response to the same register, with its
            // own copy of the port.
            response.Port = (Ixnedex.Host.Messages.Version1.Structures.PortLabel)this.Port.Clone();
            response.Reg = this.Reg;
            response.Val = this.Val;
            return response;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {
                // Only a successful exchange is checked. A mismatch throws from the constructor,
                // so TrySend can also throw. For example, a request with Reg 5 and a response with
                // Reg 6 fails with a message showing 5 and 6.
                if(this.IsSuccess) {
                    // Port is compared with PortLabel.Equals, not by reference.
                    if(!this.Request.Port.Equals(this.Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    if(!this.Request.Reg.Equals(this.Response.Reg)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg));
                }
            }
            public new SetOltMdioRegisterRequest Request {
                get { return (SetOltMdioRegisterRequest)base.Request; }
            }

            public new SetOltMdioRegisterResponse Response {
                get { return (SetOltMdioRegisterResponse)base.Response; }
            }
        }
    }
}
