/*
 * Defines the MDIO set reply, which echoes the request's Port and Reg without a value. A base
 * class holds the two fields, raises PropertyChanged on change and packs them as the port followed
 * by a 2-byte Reg, 10 bytes by GetByteLength. The response class adds ID 0x4C, cloning and
 * conversion to a GetOltMdioRequest. After a successful send, SetOltMdioRequest's SendResult
 * compares these two fields with the request.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Handles Port and Reg the same way as GetOltMdioResponseBase, without Val.
    /// </summary>
    public class GetOltMdioRequestBase : PackableNotifyBase, IEquatable<GetOltMdioRequestBase>
    {

        private PortLabel port;

        private UInt16 reg;

        public GetOltMdioRequestBase()
        {
            // Port starts as a new PortLabel, so the members that call into it do not meet null.
            this.port = new PortLabel();
            this.reg = 0;
        }

        public GetOltMdioRequestBase(PortLabel port, UInt16 reg)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
        }

        public Utilities.PortLabel Port
        {
            get
            {
                return this.port;
            }
            // Writing the current value returns early; a null value throws ArgumentNullException.
            set
            {
                if ((value == this.Port))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public ushort Reg
        {
            get
            {
                return this.reg;
            }
            set
            {
                if ((value == this.Reg))
                {
                    return;
                }
                this.reg = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public bool Equals(GetOltMdioRequestBase other)
        {
            if ((other == null))
            {
                return false;
            }
            // Two instances are equal when Port matches by PortLabel.Equals and Reg matches; null
            // never matches.
            if ((this.Port.Equals(other.Port) && this.Reg.Equals(other.Reg)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Port is written first through its own Pack, then Reg as 2 bytes. The order must match
        /// Unpack.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write(this.Reg);
        }

        /// <summary>
        /// Port is filled in place, which bypasses its setter and change event. A failure in either
        /// read becomes MessageUnpackException naming the field. If Reg fails, the port data
        /// already read stays applied.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Port");
            }
            try
            {
                this.Reg = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Reg");
            }
        }

        /// <summary>
        /// 8 for the port plus 2 for Reg gives 10.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length = (length + 8);
            length = (length + sizeof(UInt16));
            return length;
        }
    }

    /// <summary>
    /// Response for message 0x4C, the same ID SetOltMdioRequest uses.
    /// </summary>
    public class SetOltMdioResponse : GetOltMdioRequestBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, IEquatable<SetOltMdioResponse>
    {

        public SetOltMdioResponse()
        {
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 0x4C;
            }
        }

        public bool Equals(SetOltMdioResponse other)
        {
            if ((other == null))
            {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        public SetOltMdioResponse Clone()
        {
            SetOltMdioResponse other = new SetOltMdioResponse();
            other.Port = this.Port.Clone();
            other.Reg = this.Reg;
            return other;
        }
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Copies Port and Reg into a new GetOltMdioRequest; SetOltMdioDescriptor's response
        /// converter calls this.
        /// </summary>
        public GetOltMdioRequest ToGetRequest()
        {
            GetOltMdioRequest other = new GetOltMdioRequest();
            other.Port = this.Port.Clone();
            other.Reg = this.Reg;
            return other;
        }
    }
}
