/*
 * Holds the MDIO register payload with a value: a port label, a 16-bit register number and a
 * 16-bit value, in that order on the wire. It matches the request-base layout with one more
 * trailing field. Port is packed by PortLabel itself and counted as 8 bytes, so the total of 12
 * depends on that label layout. Unpack fills the existing Port instance in place, while Reg and
 * Val go through their setters.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOltMdioRegisterResponseBase : PackableNotifyBase, IEquatable<GetOltMdioRegisterResponseBase> {
        private Ixnedex.Host.Messages.Version1.Structures.PortLabel port;
        private UInt16 reg;
        private UInt16 val;

        public GetOltMdioRegisterResponseBase() {
            this.port = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
            this.reg = 0;
            this.val = 0;
            
        }

        public GetOltMdioRegisterResponseBase(Ixnedex.Host.Messages.Version1.Structures.PortLabel port, UInt16 reg, UInt16 val) : this() {
            this.Port = port;
            this.Reg = reg;
            this.Val = val;
        }

        public Ixnedex.Host.Messages.Version1.Structures.PortLabel Port {
            get { return this.port; }
            set {
                // The reference check comes first, then null rejection. Port is never null after
                // construction, which Pack, Unpack and Equals rely on.
                if(object.ReferenceEquals(value, this.Port)) return;
                if(object.ReferenceEquals(value, null)) throw new ArgumentNullException();
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public UInt16 Reg {
            get { return this.reg; }
            set {
                if(value == this.Reg) return;
                this.reg = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public UInt16 Val {
            get { return this.val; }
            set {
                if(value == this.Val) return;
                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        public bool Equals(GetOltMdioRegisterResponseBase other) {
            if(object.ReferenceEquals(other, null)) return false;
            // Port equality is delegated to PortLabel.Equals, so the rules for comparing labels
            // live there.
            return this.Port.Equals(other.Port)
                && this.Reg.Equals(other.Reg)
                && this.Val.Equals(other.Val)
                ;
        }

        public override void Pack(BinaryWriter writer) {
            this.Port.Pack(writer);
            writer.Write(this.Reg);
            writer.Write(this.Val);
        }

        public override void Unpack(BinaryReader reader) {
            // Port is read into the current label object rather than a new one. A failure inside
            // it is rewrapped with "Port" ahead of the inner path.
            try { this.Port.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }
            try { this.Reg = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Reg"); }
            // Val is read last, so a stream that ends after Reg fails with "Val".
            try { this.Val = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Val"); }
        }

        public virtual int GetByteLength() {
            int result = 0;
            // 8 + 2 + 2 = 12 bytes.
            result += 8;
            result += 2;
            result += 2;
            return result;
        }
    }
}
