/*
 * Holds the payload that names an OLT MDIO register: a port label followed by a 16-bit register
 * number. Port is packed and unpacked by the PortLabel itself, while the length counts it as 8
 * bytes, so both must stay in step with PortLabel's own layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOltMdioRegisterRequestBase : PackableNotifyBase, IEquatable<GetOltMdioRegisterRequestBase> {
        private Ixnedex.Host.Messages.Version1.Structures.PortLabel port;
        private UInt16 reg;

        public GetOltMdioRegisterRequestBase() {
            this.port = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
            this.reg = 0;
            
        }

        public GetOltMdioRegisterRequestBase(Ixnedex.Host.Messages.Version1.Structures.PortLabel port, UInt16 reg) : this() {
            this.Port = port;
            this.Reg = reg;
        }

        public Ixnedex.Host.Messages.Version1.Structures.PortLabel Port {
            get { return this.port; }
            set {
                // The check is by reference, so assigning a different but equal label still raises
                // PropertyChanged. Null is rejected so Pack and Equals can always dereference
                // Port.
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

        public bool Equals(GetOltMdioRegisterRequestBase other) {
            if(object.ReferenceEquals(other, null)) return false;
            return this.Port.Equals(other.Port)
                && this.Reg.Equals(other.Reg)
                ;
        }

        public override void Pack(BinaryWriter writer) {
            this.Port.Pack(writer);
            writer.Write(this.Reg);
        }

        public override void Unpack(BinaryReader reader) {
            // A nested failure is rewrapped with "Port" in front of the inner failure path, so the
            // error names the full route to the bad field.
            try { this.Port.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }
            try { this.Reg = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Reg"); }
        }

        public virtual int GetByteLength() {
            int result = 0;
            // 8 bytes for the port label plus 2 for Reg gives 10.
            result += 8;
            result += 2;
            return result;
        }
    }
}
