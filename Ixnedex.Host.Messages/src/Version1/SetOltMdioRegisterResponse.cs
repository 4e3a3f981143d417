/*
 * Holds the acknowledgement of an MDIO register write under ID 0x004C, which echoes the port and
 * register but no value and uses the 10-byte request-base layout. ToGetRequest turns it into a Get
 * request for the same register, with a cloned port label.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class SetOltMdioRegisterResponse : GetOltMdioRegisterRequestBase, IMessageResponse, IEquatable<SetOltMdioRegisterResponse> {
        
        public SetOltMdioRegisterResponse() {
        }

        UInt16 IMessagePart.MessageID { get { return 0x004C; } }

        public new bool Equals(SetOltMdioRegisterResponse other) {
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

        public new SetOltMdioRegisterResponse Clone() {
            SetOltMdioRegisterResponse result = new SetOltMdioRegisterResponse();
            // Port is cloned so the copy owns its label; Reg is the only other field.
            result.Port = (Ixnedex.Host.Messages.Version1.Structures.PortLabel)this.Port.Clone();
            result.Reg = this.Reg;
            return result;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        public GetOltMdioRegisterRequest ToGetRequest() {
            GetOltMdioRegisterRequest request = new GetOltMdioRegisterRequest();
            request.Port = (Ixnedex.Host.Messages.Version1.Structures.PortLabel)this.Port.Clone();
            request.Reg = this.Reg;
            return request;
        }
    }
}
