/*
 * Holds a GetOltMdio reply: a PortLabel, a 16-bit register number Reg and a 16-bit register value
 * Val, and packs them to and from a binary stream in that order. Equality, cloning and conversion
 * into a SetOltMdioRequest all copy or compare the same three fields.
 */
using System;

using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using PortLabel = Ixnedex.Host.Messages.Tip.Structures.PortLabel;
    using Ixnedex.Host.MessageFramework;

    public sealed class GetOltMdioResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltMdioResponse>
    {
        public GetOltMdioResponse()
        {
            port = new PortLabel();
            reg = 0;
            val = 0;
        }

        private PortLabel port;
        private UInt16 reg;
        private UInt16 val;
        /// <summary>
        /// Port can't become null, because the constructor creates one and the setter throws on
        /// null. Pack, Unpack, Equals, GetByteLength and Clone dereference it without checks.
        /// </summary>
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
            get { return 0x4B; }
        }

        public bool Equals(GetOltMdioResponse other)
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


        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(Reg);
            writer.Write(Val);
        }

        /// <summary>
        /// Must read in the same order Pack writes. Port unpacks into the existing PortLabel
        /// instance, and two little-endian UInt16 values follow it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
            Val = reader.ReadUInt16();
        }

        /// <summary>
        /// Port's own length plus two bytes each for Reg and Val; a 4-byte Port gives 8.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += Port.GetByteLength();
            byteLength += 2;
            byteLength += 2;
            return byteLength;
        }

        public GetOltMdioResponse Clone()
        {
            GetOltMdioResponse result = new GetOltMdioResponse();
            result.Port = this.Port.Clone();
            result.Reg = this.Reg;
            result.Val = this.Val;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Takes a PortLabel from Port.Clone() instead of this response's instance, then copies Reg
        /// and Val unchanged.
        /// </summary>
        public SetOltMdioRequest ToSetRequest()
        {
            SetOltMdioRequest result = new SetOltMdioRequest();
            result.Port = this.Port.Clone();
            result.Reg = this.Reg;
            result.Val = this.Val;
            return result;
        }
    }
}
