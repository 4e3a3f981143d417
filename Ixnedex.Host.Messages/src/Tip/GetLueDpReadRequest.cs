/*
 * Builds, serializes and sends a request with message ID 0x014c that names a table selector, a RAM
 * selector and a start and end index, and pairs it with a GetLueDpReadResponse for the reply. Each
 * TrySend overload hands this request and a fresh response object to the connection's Send and
 * wraps the outcome in the nested SendResult, which checks that the reply echoed all four fields.
 * Each Send overload does the same and then calls ThrowErrorExceptions. Pack and Unpack share the
 * fixed six-byte layout that GetByteLength reports, and the property setters raise PropertyChanged
 * only when a value actually changes.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLueDpReadRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetLueDpReadRequest>
    {
        private LueDataPortTableSel table;
        private LueRamNum ram;
        private ushort indexStart;
        private ushort indexEnd;

        /// <summary>
        /// Defaults are written straight to the fields, so building an instance raises no
        /// PropertyChanged events.
        /// </summary>
        public GetLueDpReadRequest()
        {
            table = LueDataPortTableSel.TableSelBinary;
            ram = LueRamNum.ThirdStageCommonLinearTable;
            indexStart = 0;
            indexEnd = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor first and then assigns through the setters, so
        /// an event is raised only for an argument that differs from its default.
        /// </summary>
        public GetLueDpReadRequest(LueDataPortTableSel table, LueRamNum ram, ushort indexStart, ushort indexEnd)
            : this()
        {
            Table = table;
            Ram = ram;
            IndexStart = indexStart;
            IndexEnd = indexEnd;
        }

        public LueDataPortTableSel Table
        {
            get { return table; }
            set
            {
                // Assigning the current value returns here with no event, so Unpack and Clone only
                // notify for fields that actually change.
                if (value == this.Table) return;

                this.table = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Table"));
            }
        }

        public LueRamNum Ram
        {
            get { return ram; }
            set
            {
                if (value == this.Ram) return;

                this.ram = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
            }
        }

        public ushort IndexStart
        {
            get { return indexStart; }
            set
            {
                if (value == this.IndexStart) return;

                this.indexStart = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IndexStart"));
            }
        }

        public ushort IndexEnd
        {
            get { return indexEnd; }
            set
            {
                if (value == this.IndexEnd) return;

                this.indexEnd = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IndexEnd"));
            }
        }

        /// <summary>
        /// Explicitly implemented, so the ID is reachable only through an IMessagePart reference;
        /// the response class reports the same 0x014c.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x014c; }
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The new response is the object the connection fills from the reply; SendResult then
            // compares its echoed fields with this request.
            return new SendResult(olt.Send(this, new GetLueDpReadResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // TrySend only records errors in the result; this call turns them into exceptions
            // before the result is returned.
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            // The TimeSpan and millisecond overloads differ only in how the timeout is handed to
            // the connection's Send.
            return new SendResult(olt.Send(this, new GetLueDpReadResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetLueDpReadResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares all four fields in order and stops at the first difference; a null argument is
        /// unequal rather than an error.
        /// </summary>
        public bool Equals(GetLueDpReadRequest other)
        {
            if ((object)other == null) return false;

            if (this.Table.Equals(other.Table))
                if (this.Ram.Equals(other.Ram))
                    if (this.IndexStart.Equals(other.IndexStart))
                        return this.IndexEnd.Equals(other.IndexEnd);
            return false;
        }

        /// <summary>
        /// Layout: one byte for Table, one for Ram, then IndexStart and IndexEnd as two-byte
        /// values, which BinaryWriter writes little-endian. For example, start 16 and end 32 give
        /// the bytes 10 00 20 00 after the two selector bytes, six bytes in all.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Table);
            writer.Write((byte)this.Ram);
            writer.Write((ushort)this.IndexStart);
            writer.Write((ushort)this.IndexEnd);
        }

        /// <summary>
        /// Reads the fields in the order Pack writes them. A failed read, such as the stream ending
        /// early, becomes a MessageUnpackException naming that field, and fields read before the
        /// failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The byte is cast straight to the enum, so a value with no named member is kept
                // as is.
                this.Table = (LueDataPortTableSel)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Table");
            }

            try
            {
                this.Ram = (LueRamNum)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Ram");
            }

            try
            {
                this.IndexStart = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IndexStart");
            }

            try
            {
                this.IndexEnd = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IndexEnd");
            }
        }

        /// <summary>
        /// Fixed at 1 + 1 + 2 + 2 = 6 bytes to match Pack; both must change together if the layout
        /// changes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;

            len += 1;
            len += 1;
            len += 2;
            len += 2;

            return len;
        }

        /// <summary>
        /// Copies through the setters onto a fresh instance; all four fields are value types, so
        /// the copy shares no state with this object.
        /// </summary>
        public GetLueDpReadRequest Clone()
        {
            GetLueDpReadRequest other = new GetLueDpReadRequest();

            other.Table = this.Table;
            other.Ram = this.Ram;
            other.IndexStart = this.IndexStart;
            other.IndexEnd = this.IndexEnd;

            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Wraps the connection's result and, only when the exchange succeeded, checks that the
        /// reply echoed Table, Ram, IndexStart and IndexEnd. It throws IDFieldMismatchException at
        /// the first field that differs, so a successfully constructed result for a successful send
        /// always carries a matching reply.
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Table.Equals(this.Response.Table))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Table"
                 + " value was {0}, is now {1}", this.Request.Table, this.Response.Table));
                    if (!this.Request.Ram.Equals(this.Response.Ram))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Ram"
                 + " value was {0}, is now {1}", this.Request.Ram, this.Response.Ram));
                    if (!this.Request.IndexStart.Equals(this.Response.IndexStart))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! IndexStart"
                 + " value was {0}, is now {1}", this.Request.IndexStart, this.Response.IndexStart));
                    if (!this.Request.IndexEnd.Equals(this.Response.IndexEnd))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! IndexEnd"
                 + " value was {0}, is now {1}", this.Request.IndexEnd, this.Response.IndexEnd));
                }
            }

            /// <summary>
            /// These typed views cast the base Request and Response and rely on TrySend having
            /// paired this request type with a GetLueDpReadResponse.
            /// </summary>
            public new GetLueDpReadRequest Request
            {
                get { return (GetLueDpReadRequest)base.Request; }
            }

            public new GetLueDpReadResponse Response
            {
                get { return (GetLueDpReadResponse)base.Response; }
            }
        }
    }
}
