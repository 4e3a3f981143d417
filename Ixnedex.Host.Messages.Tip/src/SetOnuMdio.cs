using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request part of the SetOnuMdio message
    /// </summary>
    public sealed class SetOnuMdioRequest : PackableBase,
        IMessageRequest,
        ICloneable,
        IEquatable<SetOnuMdioRequest>
    {
        private PortLabel port;
        /// <summary>
        /// ONU port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        {
            get { return port; }
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }

        private UInt16 reg;
        /// <summary>
        /// Register number
        /// </summary>
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        private UInt16 mask;
        /// <summary>
        /// Register bit mask
        /// </summary>
        public UInt16 Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        private UInt16 val;
        /// <summary>
        /// Register value
        /// </summary>
        public UInt16 Val
        {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetOnuMdioRequest()
        {
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            reg = 0;
            mask = 0;
            val = 0;
        }

        /// <summary>
        /// Convenience constructor
        /// </summary>
        public SetOnuMdioRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port, UInt16 reg, UInt16 mask, UInt16 val) : this()
        {
            Port = port;
            Reg = reg;
            Mask = mask;
            Val = val;
        }

        UInt16 IMessagePart.MessageID
        {
            // This ID must match the one the read converters give for the write message.
            get { return 99; }
        }

        /// <summary>
        /// Immutable object containing information about a call to Send()
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Request message sent to the OLT
            /// </summary>
            public new SetOnuMdioRequest Request
            {
                get
                {
                    return (SetOnuMdioRequest)base.Request;
                }
            }

            /// <summary>
            /// Response message returned by the OLT
            /// </summary>
            public new SetOnuMdioResponse Response
            {
                get
                {
                    return (SetOnuMdioResponse)base.Response;
                }
            }
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ID fields are only compared on success, because a failed send may have no
                // unpacked response to compare against.
                if (IsSuccess) // checking for mismatched ID fields
                {
                    // A write reply must echo the port and register that were written; a reply for
                    // another port or register means it does not belong to this request, so it is
                    // rejected.
                    if (!Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port) );
                    if (!Request.Reg.Equals(Response.Reg)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", Request.Reg, Response.Reg) );
                }
            }
        }

        /// <summary>
        /// Sends this request to the OLT. Uses a default timeout.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse()));
        }
        /// <summary>
        /// Sends this request to the OLT.
        /// </summary>
        /// <param name="timeout">The maximum time to wait for a response</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse(), timeout));
        }
        /// <summary>
        /// Sends this request to the OLT
        /// </summary>
        /// <param name="timeoutMs">The maximum time to wait for a response in milliseconds</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse(), timeoutMs));
        }

        /// <summary>
        /// Determines whether a message part is identical to this part
        /// </summary>
        /// <param name="other">Part to compare with this part</param>
        /// <returns>True if all fields of the other part are the same as this part</returns>
        public bool Equals(SetOnuMdioRequest other)
        {
            if (other == null) return false;
            if (!Port.Equals(other.Port)) return false;
            if (!Reg.Equals(other.Reg)) return false;
            if (!Mask.Equals(other.Mask)) return false;
            if (!Val.Equals(other.Val)) return false;
            return true;
        }

        /// <summary>
        /// Writes the message part to the output stream
        /// </summary>
        /// <param name="writer">Packed binary output writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is port label, register, mask, value, each number two bytes; Unpack and
            // GetByteLength must stay in the same order.
            Port.Pack(writer);
            writer.Write(Reg);
            writer.Write(Mask);
            writer.Write(Val);
        }

        /// <summary>
        /// Reads the message part from the input stream
        /// </summary>
        /// <param name="reader">Packed binary input reader</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reads back in exactly the order Pack writes.
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
            Mask = reader.ReadUInt16();
            Val = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the number of bytes used by the message part
        /// </summary>
        /// <returns>Number of bytes</returns>
        public Int32 GetByteLength()
        {
            // Port label length plus three two-byte numbers, so a 4-byte port label gives 10
            // bytes.
            Int32 result = 0;
            result += Port.GetByteLength();
            result += sizeof(UInt16); // register
            result += sizeof(UInt16); // mask
            result += sizeof(UInt16); // val
            return result;
        }

        /// <summary>
        /// Creates a copy of the message part
        /// </summary>
        /// <returns>A copy of the message part</returns>
        public SetOnuMdioRequest Clone()
        {
            var clone = new SetOnuMdioRequest();
            clone.Port = Port.Clone();
            clone.Reg = Reg;
            clone.Mask = Mask;
            clone.Val = Val;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this message part to its response part
        /// </summary>
        public GetOnuMdioResponse ToGetResponse()
        {
            // The write request holds the same fields as a read reply, so it can be shown as the
            // reply a read of this register would give.
            var temp = new GetOnuMdioResponse();
            temp.Port = Port.Clone();
            temp.Reg = Reg;
            temp.Mask = Mask;
            temp.Val = Val;
            return temp;
        }
    }
    /// <summary>
    /// Response part of the SetOnuMdio message
    /// </summary>
    public sealed class SetOnuMdioResponse : PackableBase,
        IMessageResponse,
        ICloneable,
        IEquatable<SetOnuMdioResponse>
    {
        private PortLabel port;
        /// <summary>
        /// ONU port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        {
            get { return port; }
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }

        private UInt16 reg;
        /// <summary>
        /// Register number
        /// </summary>
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetOnuMdioResponse()
        {
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            reg = 0;
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 99; }
        }

        /// <summary>
        /// Determines whether a message part is identical to this part
        /// </summary>
        /// <param name="other">Part to compare with this part</param>
        /// <returns>True if all fields of the other part are the same as this part</returns>
        public bool Equals(SetOnuMdioResponse other)
        {
            if (other == null) return false;
            if (!Port.Equals(other.Port)) return false;
            if (!Reg.Equals(other.Reg)) return false;
            return true;
        }

        /// <summary>
        /// Writes the message part to the output stream
        /// </summary>
        /// <param name="writer">Packed binary output writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The write reply carries only the ID fields, port then register, with no mask or
            // value.
            Port.Pack(writer);
            writer.Write(Reg);
        }

        /// <summary>
        /// Reads the message part from the input stream
        /// </summary>
        /// <param name="reader">Packed binary input reader</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the number of bytes used by the message part
        /// </summary>
        /// <returns>Number of bytes</returns>
        public Int32 GetByteLength()
        {
            // Port label length plus 2 bytes for the register.
            Int32 result = 0;
            result += Port.GetByteLength();
            result += sizeof(UInt16); // register
            return result;
        }

        /// <summary>
        /// Creates a copy of the message part
        /// </summary>
        /// <returns>A copy of the message part</returns>
        public SetOnuMdioResponse Clone()
        {
            var clone = new SetOnuMdioResponse();
            clone.Port = Port.Clone();
            clone.Reg = Reg;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this message part to its request part
        /// </summary>
        public GetOnuMdioRequest ToGetRequest()
        {
            // Turns a write reply into a read request for the same port and register, so the
            // written register can be read back.
            var temp = new GetOnuMdioRequest();
            temp.Port = Port.Clone();
            temp.Reg = Reg;
            return temp;
        }
    }
}
