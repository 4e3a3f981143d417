/*
 * Holds a SetOltMdio write request made of a PortLabel, a register number Reg and a value Val,
 * packs them to and from a binary stream, and sends itself over an OltCommunication link. Each
 * Send overload hands the link this request plus a new SetOltMdioResponse and wraps the result in
 * SendResult. On success, SendResult checks that the reply echoes the same Port and Reg. Clone and
 * ToGetResponse copy all three fields and clone Port.
 */
using System;

using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using PortLabel = Ixnedex.Host.Messages.Tip.Structures.PortLabel;
    using Ixnedex.Host.MessageFramework;

    public sealed class SetOltMdioRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltMdioRequest>
    {
        public SetOltMdioRequest()
        {
            port = new PortLabel();
            reg = 0;
            val = 0;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns through the properties, so a null
        /// port throws ArgumentNullException.
        /// </summary>
        public SetOltMdioRequest(PortLabel port, UInt16 reg, UInt16 val)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
            this.Val = val;
        }

        private PortLabel port;
        private UInt16 reg;
        private UInt16 val;
        public PortLabel Port
        {
            get { return port; }
            set { if (value == null) { throw new ArgumentNullException(); } port = value; }
        }
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }
        public UInt16 Val
        {
            get { return val; }
            set { val = value; }
        }


        UInt16 IMessagePart.MessageID
        {
            get { return 0x4C; }
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A new SetOltMdioResponse goes to olt.Send along with this request. The SendResult
            // constructor can throw IDFieldMismatchException when the reply's Port or Reg differs.
            SendResult result = new SendResult(olt.Send(this, new SetOltMdioResponse()));
            return result;
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = new SendResult(olt.Send(this, new SetOltMdioResponse(), timeout));
            return result;
        }
        /// <summary>
        /// Same as the other overloads, with the timeout given in milliseconds.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = new SendResult(olt.Send(this, new SetOltMdioResponse(), timeoutMs));
            return result;
        }
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The checks run only when IsSuccess is true, so a failed send comes back without
            /// comparing IDs. Example: a request for Reg 5 answered with Reg 6 throws with "Reg
            /// value was 5, is now 6". Val is not compared because SetOltMdioResponse has no Val.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) 
            {
                if (base.IsSuccess)
                {
                    if (!this.Request.Port.Equals(this.Response.Port)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port)); }
                    if (!this.Request.Reg.Equals(this.Response.Reg)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg)); }
                }
            }

            /// <summary>
            /// Hides the base Request with a typed cast, which throws InvalidCastException if the
            /// base holds another type.
            /// </summary>
            public new SetOltMdioRequest Request
            {
                get { return (SetOltMdioRequest)base.Request; }
            }
            public new SetOltMdioResponse Response
            {
                get { return (SetOltMdioResponse)base.Response; }
            }
        }

        public bool Equals(SetOltMdioRequest other)
        {
            if ((object)other == null) { return false; }
            else
            {
                return (
                    (this.Port.Equals(other.Port)) &&
                    (this.Reg.Equals(other.Reg)) &&
                    (this.Val.Equals(other.Val)) 
                    );
            }
        }


        /// <summary>
        /// Wire layout: Port, then Reg and Val as two-byte values; Unpack reads them back in the
        /// same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(Reg);
            writer.Write(Val);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
            Val = reader.ReadUInt16();
        }

        /// <summary>
        /// Port's length plus 2 for Reg and 2 for Val.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += Port.GetByteLength();
            byteLength += 2;
            byteLength += 2;
            return byteLength;
        }

        public SetOltMdioRequest Clone()
        {
            SetOltMdioRequest result = new SetOltMdioRequest();
            result.Port = this.Port.Clone();
            result.Reg = this.Reg;
            result.Val = this.Val;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public GetOltMdioResponse ToGetResponse()
        {
            GetOltMdioResponse result = new GetOltMdioResponse();
            result.Port = this.Port.Clone();
            result.Reg = this.Reg;
            result.Val = this.Val;
            return result;
        }
    }
}
