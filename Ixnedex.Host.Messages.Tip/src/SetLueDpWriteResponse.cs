/*
 * Holds the OLT's reply to an LUE data-port write, which echoes the Table, Ram and Addr the
 * request named and carries no data words. Pack and Unpack move these three values in a fixed
 * 4-byte layout (one byte each for Table and Ram, then a little-endian UInt16 Addr), and
 * GetByteLength states the same size. The request's SendResult compares the three echoed values
 * with those sent and throws IDFieldMismatchException on any difference.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to SetLueDpWrite.
    /// 
    /// LUE data port write response.
    /// </summary>
    public sealed class SetLueDpWriteResponse : PackableBase, IMessageResponse, IEquatable<SetLueDpWriteResponse>, ICloneable
    {
        // Backing variables
        private LueDataPortTableSel table; // LUE table to write to
        private LueRamNum ram; // LUE RAM to write to
        private UInt16 addr; // Address to write to
        /// <summary>
        /// These defaults match SetLueDpWriteRequest's defaults, so a fresh request and a fresh
        /// response hold the same ID values.
        /// </summary>
        public SetLueDpWriteResponse()
            : base()
        {
            this.table = LueDataPortTableSel.TableSelBinary;
            this.ram = LueRamNum.ThirdStageCommonLinearTable;
            this.addr = 0;
        }


        /// <summary>
        /// LUE table to write to
        /// </summary>
        public LueDataPortTableSel Table
        {
            set
            {
                this.table = value;
            }
            get
            {
                return this.table;
            }
        }

        /// <summary>
        /// LUE RAM to write to
        /// </summary>
        public LueRamNum Ram
        {
            set
            {
                this.ram = value;
            }
            get
            {
                return this.ram;
            }
        }

        /// <summary>
        /// Address to write to
        /// </summary>
        public UInt16 Addr
        {
            set
            {
                this.addr = value;
            }
            get
            {
                return this.addr;
            }
        }
        #region IMessageResponse Members
        /// <summary>
        /// Must equal the request's 0x14D so the reply is paired with the write.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x14D; //333 decimal
            }
        }
        #endregion

        #region IEquatable<SetLueDpWriteResponse> Members

        /// <summary>
        /// A null argument gives false; otherwise Table, Ram and Addr must all match.
        /// </summary>
        public bool Equals(SetLueDpWriteResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.Table.Equals(other.Table) && this.Ram.Equals(other.Ram) && this.Addr.Equals(other.Addr));
        }

        #endregion

        #region PackableBase Overrides
        /// <summary>
        /// Each enum is narrowed to a single byte. With Addr 0x0102, for example, the last two
        /// bytes written are 02 01.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((Byte)this.Table);
            writer.Write((Byte)this.Ram);
            writer.Write(this.Addr);
        }

        /// <summary>
        /// The two bytes are cast without a range check, so a byte that names no enum member is
        /// kept as it is. That raw value is what the ID check in SendResult then compares.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Table = (LueDataPortTableSel)reader.ReadByte();
            Ram = (LueRamNum)reader.ReadByte();
            Addr = reader.ReadUInt16();
        }

        /// <summary>
        /// 1 + 1 + 2 = 4 bytes; unlike the request, there is no data-word part.
        /// </summary>
        public   int GetByteLength()
        {
            int retVal = 0;
            retVal += 1; //table
            retVal += 1; //ram
            retVal += 2; //addr
            return retVal;
        }
        #endregion

        #region ICloneable Members

        public SetLueDpWriteResponse Clone()
        {
            // All three fields are value types, so the copy is fully independent of the original.
            SetLueDpWriteResponse retval = new SetLueDpWriteResponse();
            retval.Table = Table;
            retval.Ram = Ram;
            retval.Addr = Addr;
            return retval;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
