using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base class containing the fields of <see cref="GetPhyAddressableOnuMdioRequest"/>,  and <see cref="GetPhyAddressableOnuMdioResponse"/>
    /// </summary>
    public class GetPhyAddressableOnuMdioRequestBase : PackableNotifyBase, IEquatable<GetPhyAddressableOnuMdioRequestBase>
    {
        /// <summary>
        /// Default values are a new MacAddress and zeros, so Onu is never null after construction.
        /// </summary>
        private MacAddress onu;
        private Byte phyAddr;
        private UInt16 reg;

        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public GetPhyAddressableOnuMdioRequestBase()
            : base()
        {
            this.onu = new MacAddress();
            this.phyAddr = (Byte)0;
            this.reg = (UInt16)0;
        }

        /// <summary>
        /// Constructor - initializes all fields to the provided values
        /// </summary>
        /// <param name="onu">Ethernet MAC address for the active ONU (6 Bytes) <br /> E.g. for 00:D4:1D:00:15:AA, enter 00D41D0015AA</param>
        /// <param name="phyAddr">ONU MDIO PHY Addr (1 Byte) <br /> E.g. for 20, enter 14</param>
        /// <param name="reg">ONU MDIO register (2 Bytes) <br /> E.g. for 0x080, enter 0080</param>
        public GetPhyAddressableOnuMdioRequestBase( MacAddress onu, Byte phyAddr, UInt16 reg )
            : this()
        {
            this.Onu = onu;
            this.PhyAddr = phyAddr;
            this.Reg = reg;
        }

        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // An unchanged value returns before the null check, so no PropertyChanged event
                // fires for a no-op assignment.
                if (value == this.Onu) return;
                // Null is rejected because Pack, Equals and Clone all dereference Onu.
                if (value == null) throw new ArgumentNullException();
                this.onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        public Byte PhyAddr
        {
            get { return this.phyAddr; }
            set
            {
                if (value == this.PhyAddr) return;
                this.phyAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhyAddr"));
            }
        }
        public UInt16 Reg
        {
            get { return this.reg; }
            set
            {
                if (value == this.Reg) return;
                this.reg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }
        #region Equals
        public bool Equals(GetPhyAddressableOnuMdioRequestBase other)
        {
            if (other == null) return false;
            // The MAC, the PHY address and the register together identify one register on one
            // unit.
            return (this.Onu.Equals(other.Onu))
                && (this.PhyAddr.Equals(other.PhyAddr))
                && (this.Reg.Equals(other.Reg));
        }
        #endregion

        /// <summary>
        /// The field order on the wire is Onu, then PhyAddr, then Reg, and Unpack must read them in
        /// the same order.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.PhyAddr);
            writer.Write(this.Reg);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each read is wrapped so that a short or bad buffer reports which field failed, for
            // example "Reg" when fewer than 2 bytes remain.
            try {this.Onu.Unpack(reader);} catch (Exception)  {throw new MessageUnpackException("Onu");}
            try {this.PhyAddr = reader.ReadByte();} catch (Exception)  {throw new MessageUnpackException("PhyAddr");}
            try {this.Reg = reader.ReadUInt16();} catch (Exception)  {throw new MessageUnpackException("Reg");}
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // 6 + 1 + 2 = 9 bytes, which must agree with what Pack writes.
            ret += 6 /* this.onu */;
            ret += 1 /* this.phyAddr */;
            ret += 2 /* this.reg */;
            return ret;
        }



    }
}
