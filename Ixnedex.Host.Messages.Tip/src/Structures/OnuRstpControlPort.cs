/*
 * Holds per-port control values (a reserved byte, a port priority byte and a 32-bit port cost) and
 * packs them into a fixed six-byte layout in that order. Unpack reads them back in the same order,
 * and Equals and Clone cover all three fields.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuRstpControlPort : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuRstpControlPort>
    {
        #region Fields

        private Byte reserved;
        private Byte portPri;
        private UInt32 portCost;

        #endregion

        #region Constructors

        public OnuRstpControlPort()
        {
            this.reserved = 0;
            this.portPri = 0;
            this.portCost = 0;
        }
        /// <summary>
        /// Chains to the default constructor, then sets each value through its property.
        /// </summary>
        public OnuRstpControlPort(Byte reserved, Byte portPri, UInt32 portCost)
            : this()
        {
            this.Reserved = reserved;
            this.PortPri = portPri;
            this.PortCost = portCost;
        }

        #endregion

        #region Properties

        public Byte Reserved
        {
            get { return this.reserved; }
            set { this.reserved = value; }
        }
        public Byte PortPri
        {
            get { return this.portPri; }
            set { this.portPri = value; }
        }
        public UInt32 PortCost
        {
            get { return this.portCost; }
            set { this.portCost = value; }
        }

        #endregion

        #region Methods

        public Boolean Equals(OnuRstpControlPort other)
        {
            // The cast to Object forces a reference null check, so a null argument gives false.
            if (((Object)other) == null)
                return false;
            if (!this.Reserved.Equals(other.Reserved))
                return false;
            if (!this.PortPri.Equals(other.PortPri))
                return false;
            if (!this.PortCost.Equals(other.PortCost))
                return false;
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Reserved);
            writer.Write(this.PortPri);
            // BinaryWriter writes the UInt32 in little-endian order, so a cost of 1 becomes 01 00
            // 00 00 after the two single bytes.
            writer.Write(this.PortCost);
        }
        public OnuRstpControlPort Clone()
        {
            OnuRstpControlPort output = new OnuRstpControlPort();
            output.Reserved = this.Reserved;
            output.PortPri = this.PortPri;
            output.PortCost = this.PortCost;
            return output;
        }
        /// <summary>
        /// 1 reserved + 1 priority + 4 cost = 6 bytes, matching what Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 byteLength = 0;
            byteLength += 1;
            byteLength += 1;
            byteLength += 4;
            return byteLength;
        }
        public override void Unpack(BinaryReader reader)
        {
            this.Reserved = reader.ReadByte();
            this.PortPri = reader.ReadByte();
            // ReadUInt32 also reads little-endian, so Pack and Unpack agree on byte order; it
            // needs four bytes left in the stream.
            this.PortCost = reader.ReadUInt32();
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
