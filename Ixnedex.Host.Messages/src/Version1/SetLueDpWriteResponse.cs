/*
 * Holds the reply to message 333, which carries only the table selection, RAM number and address
 * that identify the write. The values are packed as one byte, one byte and a little-endian UInt16,
 * four bytes in all, and unpacked in the same order. Each property setter raises PropertyChanged
 * only when the value changes. SetLueDpWriteRequest.SendResult compares these three fields with
 * the request's and throws IDFieldMismatchException if any differ.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

// Version Number: 1
// This namespace needs to match the message container name for messages assembly loading
namespace Ixnedex.Host.Messages.Version1
{
    public class SetLueDpWriteResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetLueDpWriteResponse>
    {
        #region Members

        private LueDataPortTableSel table;
        private LueRamNum ram;
        private UInt16 addr;
        #endregion

        #region Constructors
        /// <summary>
        /// These defaults match the ones SetLueDpWriteRequest starts with, so a new request and a
        /// new response already agree on their ID fields.
        /// </summary>
        public SetLueDpWriteResponse()
        {
            // Initialize default values

            this.table = LueDataPortTableSel.TableSelBinary;
            this.ram = LueRamNum.ThirdStageCommonLinearTable;
            this.addr = 0;
        }
        #endregion

        #region Properties
        public LueDataPortTableSel Table
        {
            get
            {
                return this.table;
            }
            set
            {
                // Comparing before assigning means that setting the same value again, as Unpack or
                // Clone may do, raises no PropertyChanged event.
                if ( value == this.Table ) return;
                this.table = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Table" ) );
            }
        }

        public LueRamNum Ram
        {
            get
            {
                return this.ram;
            }
            set
            {
                if ( value == this.Ram ) return;
                this.ram = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Ram" ) );
            }
        }

        public UInt16 Addr
        {
            get
            {
                return this.addr;
            }
            set
            {
                if ( value == this.Addr ) return;
                this.addr = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Addr" ) );
            }
        }

        /// <summary>
        /// An explicit interface implementation; 333 must match the number registered in
        /// SetLueDpWriteDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 333;
            }
        }
        #endregion

        #region Methods
        public bool Equals( SetLueDpWriteResponse other )
        {
            if ( other == null ) return false;

            if ( !this.Table.Equals( other.Table ) ) return false;
            if ( !this.Ram.Equals( other.Ram ) ) return false;
            if ( !this.Addr.Equals( other.Addr ) ) return false;

            return true;
        }

        /// <summary>
        /// Writes exactly the four bytes GetByteLength reports; BinaryWriter stores Addr low byte
        /// first.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write( (byte)(this.Table) );
            writer.Write( (byte)(this.Ram) );
            writer.Write( this.Addr );
        }

        public override void Unpack(BinaryReader reader)
        {
            // Casting a byte to the enum accepts any value, including one with no named member, so
            // this try fails only when the stream ends early; the thrown exception names the field
            // that could not be read.
            try { this.Table = (LueDataPortTableSel)(reader.ReadByte()); }
            catch ( Exception e ) { throw new MessageUnpackException( "Table" ); }

            try { this.Ram = (LueRamNum)(reader.ReadByte()); }
            catch ( Exception e ) { throw new MessageUnpackException( "Ram" ); }

            try { this.Addr = reader.ReadUInt16(); }
            catch ( Exception e ) { throw new MessageUnpackException( "Addr" ); }
        }

        /// <summary>
        /// Must stay equal to what Pack writes: 1 + 1 + 2 = 4 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 1;
            byteLength += 1;
            byteLength += 2;

            return byteLength;
        }

        public SetLueDpWriteResponse Clone()
        {
            var clone = new SetLueDpWriteResponse();

            clone.Table = this.Table;
            clone.Ram = this.Ram;
            clone.Addr = this.Addr;

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
