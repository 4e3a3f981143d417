using System;
using System.Collections.Generic;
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
    /// <summary>
    /// Message 333 writes four 32-bit words at Addr in the chosen table and RAM. Table, Ram and
    /// Addr are the ID fields and must come back unchanged in the reply.
    /// </summary>
    public class SetLueDpWriteRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetLueDpWriteRequest>
    {
        #region Members

        private LueDataPortTableSel table;
        private LueRamNum ram;
        private UInt16 addr;
        private BoundedList<UInt32> toWrite;
        #endregion

        #region Constructors
        public SetLueDpWriteRequest()
        {
            // Initialize default values

            this.table = LueDataPortTableSel.TableSelBinary;
            this.ram = LueRamNum.ThirdStageCommonLinearTable;
            this.addr = 0;
            // The bounds are fixed at 4 and 4, so exactly four words are always packed.
            // GetByteLength counts on that.
            this.toWrite = new BoundedList<UInt32>(4, 4);
        }

        public SetLueDpWriteRequest(LueDataPortTableSel table, LueRamNum ram, UInt16 addr, IList<UInt32> toWrite) : this()
        {
            this.Table = table;
            this.Ram = ram;
            this.Addr = addr;
            // SetEntries goes through the list's 4 to 4 bounds rather than the ToWrite setter.
            this.ToWrite.SetEntries(toWrite);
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
                // The early return means no change event is raised when the value is the same.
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

        public BoundedList<UInt32> ToWrite
        {
            get
            {
                return this.toWrite;
            }
            set
            {
                // This compares references, not the entries in the list.
                if ( value == this.ToWrite ) return;
                if ( value == null ) throw new ArgumentNullException();
                // Only a list with the same 4 to 4 bounds is accepted, which keeps the fixed
                // 16-byte payload.
                if ( value.MinimumEntries != this.toWrite.MinimumEntries || value.MaximumEntries != this.toWrite.MaximumEntries ) throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                this.toWrite = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "ToWrite" ) );
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 333;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Try to send the request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(
                this,
                new SetLueDpWriteResponse()));
        }

        /// <summary>
        /// Sends the request to the OLT.
        /// Throws an exception if the send fails.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The amount of time to wait for the response.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(
                this,
                new SetLueDpWriteResponse(),
                timeout));
        }

        /// <summary>
        /// Sends the request to the OLT.
        /// Throws an exception if the send fails.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The amount of time to wait for the response.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(
                this,
                new SetLueDpWriteResponse(),
                timeoutMs));
        }

        /// <summary>
        /// Sends the request to the OLT.
        /// Throws an exception if the send fails.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// The result of a SendRequest.TrySend().
        /// Provides easy access to the request, response, and other info.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if ( this.IsSuccess )
                {
                    // Table, Ram and Addr are all checked against the request, so a reply for
                    // another location throws.
                    if ( !this.Request.Table.Equals( this.Response.Table ) ) throw new IDFieldMismatchException( String.Format( "ID field mismatch! Table value was {0}, is now {1}", this.Request.Table, this.Response.Table ) );
                    if ( !this.Request.Ram.Equals( this.Response.Ram ) ) throw new IDFieldMismatchException( String.Format( "ID field mismatch! Ram value was {0}, is now {1}", this.Request.Ram, this.Response.Ram ) );
                    if ( !this.Request.Addr.Equals( this.Response.Addr ) ) throw new IDFieldMismatchException( String.Format( "ID field mismatch! Addr value was {0}, is now {1}", this.Request.Addr, this.Response.Addr ) );
                }
            }

            public new SetLueDpWriteRequest Request
            {
                get
                {
                    return (SetLueDpWriteRequest)base.Request;
                }
            }

            public new SetLueDpWriteResponse Response
            {
                get
                {
                    return (SetLueDpWriteResponse)base.Response;
                }
            }
        }

        public bool Equals( SetLueDpWriteRequest other )
        {
            if ( other == null ) return false;

            if ( !this.Table.Equals( other.Table ) ) return false;
            if ( !this.Ram.Equals( other.Ram ) ) return false;
            if ( !this.Addr.Equals( other.Addr ) ) return false;
            // Compares entries, since the two lists are different instances.
            if ( !this.ToWrite.EntriesEqual( other.ToWrite ) ) return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Both enums are narrowed to one byte each, so their values must fit within 0 to 255.
            writer.Write( (byte)(this.Table) );
            writer.Write( (byte)(this.Ram) );
            // Addr is written as 2 bytes in BinaryWriter's little-endian order.
            writer.Write( this.Addr );
            foreach ( UInt32 item in this.ToWrite ) writer.Write( item );
        }

        public override void Unpack(BinaryReader reader)
        {
            try { this.Table = (LueDataPortTableSel)(reader.ReadByte()); }
            catch ( Exception e ) { throw new MessageUnpackException( "Table" ); }

            try { this.Ram = (LueRamNum)(reader.ReadByte()); }
            catch ( Exception e ) { throw new MessageUnpackException( "Ram" ); }

            try { this.Addr = reader.ReadUInt16(); }
            catch ( Exception e ) { throw new MessageUnpackException( "Addr" ); }

            // The reads fill the existing four slots, so the count comes from the bounded list and
            // not from the stream.
            try { for ( int i = 0; i < this.ToWrite.Count; i++ ) this.ToWrite[i] = reader.ReadUInt32(); }
            catch ( Exception e ) { throw new MessageUnpackException( "ToWrite" ); }
        }

        /// <summary>
        /// 1 + 1 + 2 + 16 = 20 bytes, where the 16 is four 4-byte words. This must stay in step
        /// with Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 1;
            byteLength += 1;
            byteLength += 2;
            byteLength += 16;

            return byteLength;
        }

        public SetLueDpWriteRequest Clone()
        {
            var clone = new SetLueDpWriteRequest();

            clone.Table = this.Table;
            clone.Ram = this.Ram;
            clone.Addr = this.Addr;
            // The list is cloned, so the copy does not share its words with this request.
            clone.ToWrite = this.ToWrite.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

    }
}
