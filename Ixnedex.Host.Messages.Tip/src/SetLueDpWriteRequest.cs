using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Write to an LUE data port
    /// 
    /// LUE data port write command.
    /// </summary>
    public sealed class SetLueDpWriteRequest : PackableBase, IMessageRequest, IEquatable<SetLueDpWriteRequest>, ICloneable
    {
        // Backing variables
        private LueDataPortTableSel table; // LUE table to write to
        /// <summary>
        /// Only the low byte of this value goes on the wire, since Pack writes it as a single byte.
        /// </summary>
        private LueRamNum ram; // LUE RAM to write to
        private UInt16 addr; // Address to write to
        private BoundedList<UInt32> toWrite; // Data to write
        /// <summary>
        /// Defaults match the response's defaults, so a fresh request and a fresh response agree on
        /// the ID fields until one is set.
        /// </summary>
        public SetLueDpWriteRequest()
            : base()
        {
            this.table = LueDataPortTableSel.TableSelBinary;
            this.ram = LueRamNum.ThirdStageCommonLinearTable;
            this.addr = 0;
            // Exactly four 32-bit words; both bounds are 4, so the list always has a fixed size.
            this.toWrite = new BoundedList<UInt32>(4, 4);
        }

        /// <summary>
        /// Initializing constructor
        /// </summary>
        /// <param name="table">Table, as an LueDataPortTableSel</param>
        /// <param name="ram">Ram, as an LueRamNum</param>
        /// <param name="addr">Addr, as a UInt16</param>
        /// <param name="toWrite">ToWrite, as an IEnumerable<UInt32></param>
        public SetLueDpWriteRequest(LueDataPortTableSel table, LueRamNum ram, UInt16 addr, IEnumerable<UInt32> toWrite)
            : this()
        {
            this.Table = table;
            this.Ram = ram;
            this.Addr = addr;
            // AddRange goes through the BoundedList, whose limits decide what happens when the
            // input gives fewer or more than four words.
            this.ToWrite.AddRange(toWrite);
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

        /// <summary>
        /// Data to write
        /// </summary>
        public BoundedList<UInt32> ToWrite
        {
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The bounds of a replacement list must equal the current ones, so the 4..4 size
                // can never change after construction.
                if (value.MinimumEntries != this.toWrite.MinimumEntries ||
                    value.MaximumEntries != this.toWrite.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.toWrite = value;
            }
            get
            {
                return this.toWrite;
            }
        }
        #region IMessageRequest Members
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Shared by the request, the response and the descriptor; all three must change
                // together.
                return 0x14D; //333 decimal
            }
        }

        /// <summary>
        /// Synchronously send the message request
        /// </summary>
        /// <param name="olt">the OLT to send to</param>
        /// <returns>The results of the send operation</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetLueDpWriteResponse()));
        }

        /// <summary>
        /// Synchronously send the message request with a custom timeout
        /// </summary>
        /// <param name="olt">the OLT to send to</param>
        /// <param name="timeout">timeout, as a timespan</param>
        /// <returns>The results of the send operation</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetLueDpWriteResponse(), timeout));
        }

        /// <summary>
        /// Synchronously send the message request with a custom timeout
        /// </summary>
        /// <param name="olt">the OLT to send to</param>
        /// <param name="timeoutMs">the timeout in milliseconds</param>
        /// <returns>The results of the send operation</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetLueDpWriteResponse(), timeoutMs));
        }

        /// <summary>
        /// SendResult specific to this message
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // Table, Ram and Addr are echoed back as ID fields. A successful reply that echoes
                // different values throws instead of returning.
                if (this.IsSuccess)
                {
                    if (!this.Request.Table.Equals(this.Response.Table))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Table value was {0}, is now {1}", this.Request.Table, this.Response.Table));
                    }
                    if (!this.Request.Ram.Equals(this.Response.Ram))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Ram value was {0}, is now {1}", this.Request.Ram, this.Response.Ram));
                    }
                    if (!this.Request.Addr.Equals(this.Response.Addr))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Addr value was {0}, is now {1}", this.Request.Addr, this.Response.Addr));
                    }
                }
            }

            /// <summary>
            /// The request sent
            /// </summary>
            public new SetLueDpWriteRequest Request
            {
                get
                {
                    return (SetLueDpWriteRequest)base.Request;
                }
            }

            /// <summary>
            /// The response received
            /// </summary>
            public new SetLueDpWriteResponse Response
            {
                get
                {
                    return (SetLueDpWriteResponse)base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<SetLueDpWriteRequest> Members

        public bool Equals(SetLueDpWriteRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // ToWrite is compared by its entries, not by reference, so two requests built
            // separately with the same words are equal.
            return (this.Table.Equals(other.Table) && this.Ram.Equals(other.Ram) && this.Addr.Equals(other.Addr) && this.ToWrite.EntriesEqual(other.ToWrite));
        }

        #endregion

        #region PackableBase Overrides
        /// <summary>
        /// Wire layout: table byte, RAM byte, little-endian UInt16 address, then each word as a
        /// little-endian UInt32. That is 1 + 1 + 2 + 4*4 = 20 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((Byte)this.Table);
            writer.Write((Byte)this.Ram);
            writer.Write(this.Addr);
            for (int i = 0; i < this.ToWrite.Count; i++)
            {
                writer.Write(this.ToWrite[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            Table = (LueDataPortTableSel)reader.ReadByte();
            Ram = (LueRamNum)reader.ReadByte();
            Addr = reader.ReadUInt16();
            // Reads into the existing slots by index instead of adding, so the list keeps its
            // fixed count of four.
            for (int i = 0; i < this.ToWrite.Count; i++)
            {
                this.ToWrite[i] = reader.ReadUInt32();
            }
        }

        public  int GetByteLength()
        {
            int retVal = 0;
            retVal += 1; //table
            retVal += 1; //ram
            retVal += 2; //addr
            // Each entry is a UInt32. With four entries this adds 16 bytes, for 20 in all.
            retVal += 4 * this.ToWrite.Count;
            return retVal;
        }
        #endregion

        #region ICloneable Members

        public SetLueDpWriteRequest Clone()
        {
            SetLueDpWriteRequest retval = new SetLueDpWriteRequest();
            retval.Table = Table;
            retval.Ram = Ram;
            retval.Addr = Addr;
            // The list is cloned so that the copy and the original do not share word storage.
            retval.ToWrite = ToWrite.Clone();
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
