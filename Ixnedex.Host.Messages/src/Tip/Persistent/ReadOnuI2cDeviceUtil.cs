/*
 * Holds the settings and the last result of a read from an I2C device on an ONU, and turns them
 * into a ReadOnuI2cDeviceRequest sent over an OltCommunication connection. The caller sets Onu,
 * I2cDeviceAddr, NumBytesToRead and InternalDevAddr, then calls Send or TrySend. A successful
 * reply writes Onu and ReturnedData back into this object. Every property raises PropertyChanged
 * only when its value actually changes. Pack and Unpack give the object a binary form, and Clone
 * and Equals copy and compare it field by field.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ReadOnuI2cDeviceUtil : PackableNotifyBase, ICloneable, IEquatable<ReadOnuI2cDeviceUtil>
    {
        /// <summary>
        /// Connection used by TrySend. The parameterless constructor leaves it null.
        /// ReInitializeOltConnection is the only way to set it after construction.
        /// </summary>
        private OltCommunication olt;

        private MacAddress onu;
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                // The equality test runs before the null test. Assigning a value equal to the
                // current one returns without raising an event, and only a differing null throws.
                if (value == Onu) { return; }
                if (value == (MacAddress)null) { throw new ArgumentNullException(); }
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        private Byte i2cDeviceAddr;
        public Byte I2cDeviceAddr
        {
            get { return i2cDeviceAddr; }
            set
            {
                if (value == I2cDeviceAddr) { return; }
                i2cDeviceAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("I2cDeviceAddr"));
            }
        }

        private UInt16 numBytesToRead;
        public UInt16 NumBytesToRead
        {
            get { return numBytesToRead; }
            set
            {
                if (value == NumBytesToRead) { return; }
                numBytesToRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumBytesToRead"));
            }
        }

        /// <summary>
        /// Written as a single byte ahead of the InternalDevAddr entries in Pack.
        /// </summary>
        public Byte InternalDevAddrCount { get { return (Byte)InternalDevAddr.Count; } }
        private BoundedList<Byte> internalDevAddr;
        public BoundedList<Byte> InternalDevAddr
        {
            get { return internalDevAddr; }
            set
            {
                // Three rules apply in order: the same list instance is ignored, null throws, and
                // a list whose MinimumEntries or MaximumEntries differ from the current list
                // throws. This keeps the bounds set in the constructor, -1 and 256.
                if (Object.ReferenceEquals(value, InternalDevAddr)) { return; }
                if (value == (BoundedList<Byte>)null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != internalDevAddr.MinimumEntries || value.MaximumEntries != internalDevAddr.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                internalDevAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InternalDevAddr"));
            }
        }

        /// <summary>
        /// Written as two bytes ahead of the ReturnedData entries in Pack.
        /// </summary>
        public UInt16 ReturnedDataCount { get { return (UInt16)ReturnedData.Count; } }
        private BoundedList<Byte> returnedData;
        public BoundedList<Byte> ReturnedData
        {
            get { return returnedData; }
            set
            {
                // Same rules as InternalDevAddr. TrySend assigns the response's list through this
                // setter, so that list must carry the same bounds as the one the constructor
                // creates.
                if (Object.ReferenceEquals(value, ReturnedData)) { return; }
                if (value == (BoundedList<Byte>)null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != returnedData.MinimumEntries || value.MaximumEntries != returnedData.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                returnedData = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnedData"));
            }
        }

        public ReadOnuI2cDeviceUtil(OltCommunication olt)
        {
            // The connection is stored before the fields are set. The fields are written directly,
            // so construction raises no PropertyChanged events.
            ReInitializeOltConnection(olt);
            onu = new MacAddress();
            i2cDeviceAddr = 0;
            numBytesToRead = 0;
            internalDevAddr = new BoundedList<Byte>(-1, 256);
            returnedData = new BoundedList<Byte>();
        }

        /// <summary>
        /// Builds an instance with no connection, for example before Unpack fills it in;
        /// ReInitializeOltConnection must supply one later.
        /// </summary>
        public ReadOnuI2cDeviceUtil() : this((OltCommunication)null) { }

        public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

        /// <summary>
        /// Throwing form of TrySend: any error held in the result is raised as an exception by
        /// ThrowErrorExceptions.
        /// </summary>
        public void Send() { TrySend().ThrowErrorExceptions(); }

        /// <summary>
        /// Copies the four input properties into a new request, sends it on the stored connection
        /// and returns the result unchanged. On failure nothing on this object is modified, so it
        /// still holds the previous reply.
        /// </summary>
        public ReadOnuI2cDeviceRequest.SendResult TrySend()
        {
            ReadOnuI2cDeviceRequest request = new ReadOnuI2cDeviceRequest();
            request.Onu = Onu;
            request.I2cDeviceAddr = I2cDeviceAddr;
            request.NumBytesToRead = NumBytesToRead;
            request.InternalDevAddr = InternalDevAddr;
            ReadOnuI2cDeviceRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The response's Onu and ReturnedData go through the setters, so listeners see
                // PropertyChanged only for values that differ from before.
                Onu = result.Response.Onu;
                ReturnedData = result.Response.ReturnedData;
            }
            return result;
        }

        #region ICloneable<ReadOnuI2cDeviceUtil> Members

        public ReadOnuI2cDeviceUtil Clone()
        {
            // The copy shares the same connection object. Onu and both lists are assigned as
            // clones, so editing the copy's lists leaves this object untouched.
            ReadOnuI2cDeviceUtil result = new ReadOnuI2cDeviceUtil(olt);
            result.Onu = this.Onu.Clone();
            result.I2cDeviceAddr = this.I2cDeviceAddr;
            result.NumBytesToRead = this.NumBytesToRead;
            result.InternalDevAddr = this.InternalDevAddr.Clone();
            result.ReturnedData = this.ReturnedData.Clone();
            return result;
        }

        #endregion

        #region ICloneable Members

        Object ICloneable.Clone() { return Clone(); }

        #endregion

        #region IEquatable<ReadOnuI2cDeviceUtil> Members

        /// <summary>
        /// Compares the five data fields, with the lists compared entry by entry through
        /// EntriesEqual. The connection is not part of equality.
        /// </summary>
        public Boolean Equals(ReadOnuI2cDeviceUtil other)
        {
            if ((Object)other == null) { return false; }
            return Onu.Equals(other.Onu) &&
                I2cDeviceAddr.Equals(other.I2cDeviceAddr) &&
                NumBytesToRead.Equals(other.NumBytesToRead) &&
                InternalDevAddr.EntriesEqual(other.InternalDevAddr) &&
                ReturnedData.EntriesEqual(other.ReturnedData);
        }

        #endregion

        /// <summary>
        /// Layout after the Onu bytes: device address (1 byte), NumBytesToRead (2), InternalDevAddr
        /// count (1) and its bytes, then ReturnedData count (2) and its bytes. BinaryWriter writes
        /// multi-byte integers little-endian. With InternalDevAddr {0x10, 0x20} and no returned
        /// data, the eight bytes after Onu are addr, two bytes of NumBytesToRead, 02 10 20 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(I2cDeviceAddr);
            writer.Write(NumBytesToRead);
            writer.Write(InternalDevAddrCount);
            for (Int32 i = 0; i < InternalDevAddr.Count; i++) { writer.Write(InternalDevAddr[i]); }
            writer.Write(ReturnedDataCount);
            for (Int32 i = 0; i < ReturnedData.Count; i++) { writer.Write(ReturnedData[i]); }
        }

        /// <summary>
        /// Reads fields in the same order Pack writes them. Any exception from a field is replaced
        /// by a MessageUnpackException naming that field, so a short stream reports the first field
        /// it could not read. Fields already read keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Onu.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Onu"); }
            try { I2cDeviceAddr = reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("I2cDeviceAddr"); }
            try { NumBytesToRead = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("NumBytesToRead"); }
            Byte internalDevAddrCount = 0;
            try { internalDevAddrCount = reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("InternalDevAddrCount"); }
            // The existing list is cleared and refilled in place rather than replaced, so its
            // bounds and identity stay the same, and the InternalDevAddr setter is never called. A
            // count of 0 leaves the list empty.
            try { InternalDevAddr.Clear(); while (InternalDevAddr.Count < internalDevAddrCount) { Byte tmp = reader.ReadByte(); InternalDevAddr.Add(tmp); } } catch (Exception) { throw new MessageUnpackException("InternalDevAddr"); }
            UInt16 returnedDataCount = 0;
            try { returnedDataCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ReturnedDataCount"); }
            // The count read just before is an unsigned 16-bit value, so up to 65535 bytes are
            // read one at a time.
            try { ReturnedData.Clear(); while (ReturnedData.Count < returnedDataCount) { Byte tmp = reader.ReadByte(); ReturnedData.Add(tmp); } } catch (Exception) { throw new MessageUnpackException("ReturnedData"); }
        }
    }
}
