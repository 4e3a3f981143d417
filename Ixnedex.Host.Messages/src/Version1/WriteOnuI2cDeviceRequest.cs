/*
 * Defines the request for message 103, which carries a target Onu, a one-byte I2C device address
 * and a byte payload to write. The Send and TrySend overloads pass the request and a fresh
 * WriteOnuI2cDeviceResponse to an OltCommunication and wrap the outcome in SendResult, which
 * checks that the response echoes the same Onu; the Send forms also throw on error. Pack and
 * Unpack use one layout, Onu, address byte, 16-bit payload count and then the payload bytes, and
 * GetByteLength sizes that layout. Clones copy the Onu and the payload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class WriteOnuI2cDeviceRequest : PackableNotifyBase, IMessageRequest, IEquatable<WriteOnuI2cDeviceRequest>
    {
        /// <summary>
        /// Fields are set directly, so no change notifications are raised; the other constructors
        /// chain here and then go through the property setters.
        /// </summary>
        public WriteOnuI2cDeviceRequest() {
			this.onu = new MacAddress();
			this.i2cDeviceAddr = 0;
			this.toWrite = new BoundedList<byte>();
        }

        public WriteOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, IEnumerable<byte> toWrite)
            : this() {
            
            this.Onu = onu;
            this.I2cDeviceAddr = i2cDeviceAddr;
            // The bytes are appended to the list created by this(), so the payload keeps that
            // list's default bounds.
            this.ToWrite.AddRange(toWrite);
        }

        public WriteOnuI2cDeviceRequest(MacAddress onu, byte i2cDeviceAddr, params byte[] toWrite)
            : this() {
            
            this.Onu = onu;
            this.I2cDeviceAddr = i2cDeviceAddr;
            this.ToWrite.AddRange(toWrite);
        }

        private MacAddress onu;
        public MacAddress Onu {
            get {
                return this.onu; }
            set {
                if (value == this.Onu)
                    return;
                else if (value == null)
                    throw new ArgumentNullException();
                else {
                    this.onu = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
                }
            }
        }

        private byte i2cDeviceAddr;
        public byte I2cDeviceAddr {
            get {
                return this.i2cDeviceAddr; }
            set {
                if (value == this.I2cDeviceAddr)
                    return;
                else {
                    this.i2cDeviceAddr = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("I2cDeviceAddr"));
                }
            }
        }

        /// <summary>
        /// Cast to ushort for the two-byte count on the wire; a payload of 65536 bytes would have
        /// its count written as 0.
        /// </summary>
        public ushort ToWriteCount {
            get { return (ushort)this.ToWrite.Count; }
        }

        private BoundedList<byte> toWrite;
        public BoundedList<byte> ToWrite {
            get {
                return this.toWrite; }
            // The payload list can only be replaced by one with matching MinimumEntries and
            // MaximumEntries; assigning the same instance returns early without a notification.
            set {
                if (value == this.ToWrite)
                    return;
                else if (value == null)
                    throw new ArgumentNullException();
                else if (value.MinimumEntries != this.toWrite.MinimumEntries || value.MaximumEntries != this.toWrite.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                else {
                    this.toWrite = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ToWrite"));
                }
            }
        }

        /// <summary>
        /// Explicit interface implementation, so the ID is visible only through IMessagePart; it
        /// matches the descriptor and the response.
        /// </summary>
        UInt16 IMessagePart.MessageID {
            get {
                    return 103;
            }
        }

        public SendResult TrySend(OltCommunication olt) {
            // A new response object is handed to the connection to fill, and the SendResult
            // constructor then checks its Onu.
            return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            // Works like TrySend, but errors reported by the result are raised as exceptions
            // before it is returned.
            SendResult toReturn = this.TrySend(olt);
            toReturn.ThrowErrorExceptions();
            return toReturn;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult toReturn = this.TrySend(olt, timeout);
            toReturn.ThrowErrorExceptions();
            return toReturn;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new WriteOnuI2cDeviceResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult toReturn = this.TrySend(olt, timeoutMs);
            toReturn.ThrowErrorExceptions();
            return toReturn;
        }

        #region Response

        /// <summary>
        /// Typed view of the framework result: its Request and Response hide the base properties
        /// and cast them to this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result) {
                
                // Only successful results are checked; a mismatched Onu throws
                // IDFieldMismatchException from the constructor, so TrySend throws instead of
                // returning such a result.
                if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
            }

            public new WriteOnuI2cDeviceRequest Request {
                get { return (WriteOnuI2cDeviceRequest)base.Request; }
            }

            public new WriteOnuI2cDeviceResponse Response {
                get { return (WriteOnuI2cDeviceResponse)base.Response; }
            }
        }

        #endregion

        public bool Equals(WriteOnuI2cDeviceRequest other) {
            if (other == null)
                return false;

            // The payload is compared entry by entry, not by list reference.
            return this.Onu.Equals(other.Onu)
                && this.I2cDeviceAddr.Equals(other.I2cDeviceAddr) && this.ToWrite.EntriesEqual(other.ToWrite);
        }

        public override void Pack(BinaryWriter writer) {
            // The write order must match Unpack and the field order listed in the descriptor.
            this.Onu.Pack(writer);
            writer.Write(this.I2cDeviceAddr);
            writer.Write(this.ToWriteCount);
            for (int i = 0; i < this.ToWrite.Count; ++i) {
                writer.Write(this.ToWrite[i]);
            }
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // The Onu is unpacked into the existing instance, and each field's read failure is
                // rethrown as MessageUnpackException naming that field.
                this.Onu.Unpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("Onu");
            }
            try {
                this.I2cDeviceAddr = reader.ReadByte();
            }
            catch (Exception) {
                throw new MessageUnpackException("I2cDeviceAddr");
            }

            UInt16 tempToWriteCount = 0;
            try {
                tempToWriteCount = reader.ReadUInt16();
            }
            catch (Exception) {
                throw new MessageUnpackException("ToWriteCount");
            }

            try {
                // The payload is cleared and refilled to exactly the count just read; a short
                // stream ends in an unpack error named ToWrite, with the bytes already read kept.
                this.ToWrite.Clear();
                while (this.ToWrite.Count < tempToWriteCount) {
                    byte newToWrite;
                    newToWrite = reader.ReadByte();
                    this.ToWrite.Add( newToWrite );
                }
            }
            catch (Exception) {
                throw new MessageUnpackException("ToWrite");
            }
        }

        public virtual int GetByteLength() {
            // Counts 6 bytes for the Onu, 1 for the address, 2 for the count and 1 per payload
            // byte, so a 4-byte payload gives 6 + 1 + 2 + 4 = 13.
            int toReturn = 0;
            toReturn += 6;
            ++toReturn;
            toReturn += 2;
            toReturn += this.ToWrite.Count;

            return toReturn;
        }

        /// <summary>
        /// Hides the inherited Clone; the copy gets its own Onu and payload instances.
        /// </summary>
        public new WriteOnuI2cDeviceRequest Clone() {
            var toReturn = new WriteOnuI2cDeviceRequest();
            toReturn.Onu = this.Onu.Clone();
            toReturn.I2cDeviceAddr = this.I2cDeviceAddr;
            toReturn.ToWrite = this.ToWrite.Clone();

            return toReturn;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
    }
}
