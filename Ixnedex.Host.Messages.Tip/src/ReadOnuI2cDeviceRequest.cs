/*
 * Builds, sends and serializes the request with message ID 102, which asks for bytes to be read
 * from an I2C device at the ONU named by a MAC address. Callers set the fields through the
 * constructor or the properties, then call a Send overload, which gives the OLT connection this
 * request and an empty ReadOnuI2cDeviceResponse to fill. The nested SendResult then checks that a
 * successful reply carries the same Onu. Pack, Unpack and GetByteLength share one field order:
 * Onu, device address, read length, a one-byte count, then the internal address bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    //Auto-generated. Do not modify.
    public sealed class ReadOnuI2cDeviceRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ReadOnuI2cDeviceRequest>
    {
        private MacAddress onu;
        private byte i2cDeviceAddr;
        private ushort numBytesToRead;
        private BoundedList<byte> internalDevAddr;

        public ReadOnuI2cDeviceRequest()
        {
            onu = new MacAddress();
            i2cDeviceAddr = 0;
            numBytesToRead = 0;
            // The bounds are fixed here; the InternalDevAddr setter only accepts a replacement
            // list with exactly these bounds.
            internalDevAddr = new BoundedList<byte>(-1, 256);
        }

        /// <summary>
        /// This chains to the parameterless constructor first, so the bounded list exists before
        /// AddRange appends to it. A null onu is rejected by the Onu setter with
        /// ArgumentNullException.
        /// </summary>
        public ReadOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, ushort numBytesToRead, IEnumerable<byte> internalDevAddr) : this()
        {
            this.Onu = onu;
            this.I2cDeviceAddr = i2cDeviceAddr;
            this.NumBytesToRead = numBytesToRead;
            this.InternalDevAddr.AddRange(internalDevAddr);
        }

        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }

        public byte I2cDeviceAddr
        {
            get { return i2cDeviceAddr; }
            set { i2cDeviceAddr = value; }
        }

        public ushort NumBytesToRead
        {
            get { return numBytesToRead; }
            set { numBytesToRead = value; }
        }

        /// <summary>
        /// The count is derived from the list rather than stored, and Pack writes it as the single
        /// count byte that Unpack reads back.
        /// </summary>
        public byte InternalDevAddrCount
        {
            get { return (byte)this.InternalDevAddr.Count; }
        }

        public BoundedList<byte> InternalDevAddr
        {
            get { return internalDevAddr; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only the bounds are compared, not the contents, so a replacement can never widen
                // or narrow the limits set in the constructor.
                if (value.MinimumEntries != internalDevAddr.MinimumEntries || value.MaximumEntries != internalDevAddr.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                internalDevAddr = value;
            }
        }

        /// <summary>
        /// The request and the response both report 102.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 102; }
        }

        /// <summary>
        /// Each overload differs only in how the timeout is given. The SendResult constructor can
        /// throw IDFieldMismatchException after a successful send whose reply names a different
        /// ONU.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ReadOnuI2cDeviceResponse(), timeoutMs));
        }

        /// <summary>
        /// The list is compared entry by entry through EntriesEqual, not by reference.
        /// </summary>
        public bool Equals(ReadOnuI2cDeviceRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Onu.Equals(other.Onu)
                && this.I2cDeviceAddr.Equals(other.I2cDeviceAddr)
                && this.NumBytesToRead.Equals(other.NumBytesToRead)
                && this.InternalDevAddr.EntriesEqual(other.InternalDevAddr);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.I2cDeviceAddr);
            writer.Write(this.NumBytesToRead);
            writer.Write(this.InternalDevAddrCount);
            for (int i = 0; i < this.InternalDevAddr.Count; i++)
            {
                writer.Write(this.InternalDevAddr[i]);
            }
        }

        /// <summary>
        /// Reads in the same order that Pack writes. The list is cleared first, so old entries
        /// never mix with decoded ones. If the stream ends before count bytes, BinaryReader throws
        /// EndOfStreamException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            this.I2cDeviceAddr = reader.ReadByte();
            this.NumBytesToRead = reader.ReadUInt16();
            byte count = reader.ReadByte();
            this.InternalDevAddr.Clear();
            while (this.InternalDevAddr.Count < count)
            {
                this.InternalDevAddr.Add(reader.ReadByte());
            }
        }

        /// <summary>
        /// Example with 3 address bytes: 6 for Onu, 1 for the device address, 2 for the read
        /// length, 1 for the count, plus 3, which gives 13.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 1;
            length += 2;
            length += 1;
            length += this.InternalDevAddr.Count;
            return length;
        }

        /// <summary>
        /// Onu and the list are cloned rather than shared, so changing the copy leaves this request
        /// untouched.
        /// </summary>
        public ReadOnuI2cDeviceRequest Clone()
        {
            ReadOnuI2cDeviceRequest copy = new ReadOnuI2cDeviceRequest();
            copy.Onu = this.Onu.Clone();
            copy.I2cDeviceAddr = this.I2cDeviceAddr;
            copy.NumBytesToRead = this.NumBytesToRead;
            copy.InternalDevAddr = this.InternalDevAddr.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Typed view of a send outcome. Its constructor rejects a successful reply whose Onu
        /// differs from the request's.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }

            public new ReadOnuI2cDeviceRequest Request
            {
                get { return (ReadOnuI2cDeviceRequest)base.Request; }
            }

            public new ReadOnuI2cDeviceResponse Response
            {
                get { return (ReadOnuI2cDeviceResponse)base.Response; }
            }
        }
    }
}
