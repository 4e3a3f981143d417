/*
 * Holds the SetOltMdio reply, which echoes back Port and Reg with no register value, and packs
 * those two fields to and from a binary stream. Equals, Clone and ToGetRequest work on the same
 * two fields, and ToGetRequest produces a GetOltMdioRequest with a cloned Port.
 */
using System;

using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using PortLabel = Ixnedex.Host.Messages.Tip.Structures.PortLabel;
    using Ixnedex.Host.MessageFramework;

    public sealed class SetOltMdioResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltMdioResponse>
    {
        public SetOltMdioResponse()
        {
            port = new PortLabel();
            reg = 0;
        }

        private PortLabel port;
        private UInt16 reg;
        public PortLabel Port
        {
            get { return port; }
            // Rejecting null keeps Port set from construction on, which Pack, Equals and
            // GetByteLength depend on because they call into it.
            set { if (value == null) { throw new ArgumentNullException(); } port = value; }
        }
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }


        UInt16 IMessagePart.MessageID
        {
            get { return 0x4C; }
        }

        public bool Equals(SetOltMdioResponse other)
        {
            if ((object)other == null) { return false; }
            else
            {
                return (
                    (this.Port.Equals(other.Port)) &&
                    (this.Reg.Equals(other.Reg)) 
                    );
            }
        }


        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(Reg);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
        }

        /// <summary>
        /// Port's length plus 2 bytes for Reg, two bytes shorter than SetOltMdioRequest; a 4-byte
        /// Port gives 6.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += Port.GetByteLength();
            byteLength += 2;
            return byteLength;
        }

        public SetOltMdioResponse Clone()
        {
            SetOltMdioResponse result = new SetOltMdioResponse();
            result.Port = this.Port.Clone();
            result.Reg = this.Reg;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Only Port and Reg carry over. The new GetOltMdioRequest gets a PortLabel from
        /// Port.Clone() rather than this response's instance.
        /// </summary>
        public GetOltMdioRequest ToGetRequest()
        {
            GetOltMdioRequest result = new GetOltMdioRequest();
            result.Port = this.Port.Clone();
            result.Reg = this.Reg;
            return result;
        }
    }
}
