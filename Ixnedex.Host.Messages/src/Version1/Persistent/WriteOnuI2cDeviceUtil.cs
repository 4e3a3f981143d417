/*
 * Wraps a WriteOnuI2cDeviceRequest in a reusable object that keeps its own Onu, device address and
 * payload along with an OLT connection. TrySend copies the current fields into a new request,
 * sends it over the stored connection, and on success writes the Onu from the response back into
 * this object; Send does the same and then throws on error. Pack and Unpack use the same layout as
 * the request: Onu, address byte, 16-bit payload count, then the payload bytes. The connection
 * takes no part in equality or packing, and clones share it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class WriteOnuI2cDeviceUtil : PackableNotifyBase, ICloneable, IEquatable<WriteOnuI2cDeviceUtil>
    {
        /// <summary>
        /// Null when built through the parameterless constructor; sending while it is null fails
        /// once the request calls Send on it, so ReInitializeOltConnection has to supply one first.
        /// </summary>
        private OltCommunication olt;

        public WriteOnuI2cDeviceUtil(OltCommunication olt) {
			// The connection is set through the same method callers use later to swap it.
			this.ReInitializeOltConnection(olt);
			this.onu = new MacAddress();
			this.i2cDeviceAddr = 0;
			this.toWrite = new BoundedList<byte>();
        }

        public WriteOnuI2cDeviceUtil()
            : this(null) {}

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
        /// Cast to ushort to fit the two-byte count written by Pack.
        /// </summary>
        public ushort ToWriteCount {
            get { return (ushort)this.ToWrite.Count; }
        }

        private BoundedList<byte> toWrite;
        public BoundedList<byte> ToWrite {
            get {
                return this.toWrite; }
            // The payload list can only be replaced by one with matching MinimumEntries and
            // MaximumEntries; the same instance returns early without a notification.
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
        /// Replaces only the connection; the message fields are left as they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// The result's error check runs right after the send, and the result itself is discarded.
        /// </summary>
        public void Send() {
            ((SendRawMessageResponse)this.TrySend()).ThrowErrorExceptions();
        }

        public WriteOnuI2cDeviceRequest.SendResult TrySend() {
            
            var request = new WriteOnuI2cDeviceRequest();
            request.Onu = this.Onu;
            request.I2cDeviceAddr = this.I2cDeviceAddr;
            // The request receives this object's Onu and payload instances rather than copies, so
            // the request and this object share them.
            request.ToWrite = this.ToWrite;
            
            var result = request.TrySend(this.olt);
            
            // SendResult already throws when a successful response carries a different Onu, so
            // this only swaps in the response's equal value.
            if (result.IsSuccess) {
                this.Onu = result.Response.Onu;
            }
            
            return result;
        }

        public WriteOnuI2cDeviceUtil Clone() {
            // The clone shares the connection but gets its own copies of the Onu and the payload.
            var toReturn = new WriteOnuI2cDeviceUtil(this.olt);

            toReturn.Onu = this.Onu.Clone();
            toReturn.I2cDeviceAddr = this.I2cDeviceAddr;
            toReturn.ToWrite = this.ToWrite.Clone();

            return toReturn;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Compares the message fields only; the connection is ignored.
        /// </summary>
        public bool Equals(WriteOnuI2cDeviceUtil other) {
            if (other == null)
                return false;

            return this.Onu.Equals(other.Onu)
                && this.I2cDeviceAddr.Equals(other.I2cDeviceAddr) && this.ToWrite.EntriesEqual(other.ToWrite);
        }

        public override void Pack(BinaryWriter writer) {
            this.Onu.Pack(writer);
            writer.Write(this.I2cDeviceAddr);
            writer.Write(this.ToWriteCount);
            for (int i = 0; i < this.ToWrite.Count; ++i) {
                writer.Write(this.ToWrite[i]);
            }
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // The Onu is unpacked into the existing instance rather than replaced, and each
                // field's read failure is rethrown as MessageUnpackException naming that field.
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
                // The payload is cleared and refilled to exactly the count just read; a count of 0
                // leaves it empty, and a short stream surfaces as an unpack error named ToWrite
                // with the bytes read so far kept.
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

    }
}
