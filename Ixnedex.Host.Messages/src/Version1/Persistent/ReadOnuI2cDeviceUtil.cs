using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// A util that is able to send the message utilizing the specified OLT reference.
    /// </summary>
    public class ReadOnuI2cDeviceUtil : PackableNotifyBase, ICloneable, IEquatable<ReadOnuI2cDeviceUtil>
    {
        /// <summary>
        /// Field for Onu
        /// </summary>
        private MacAddress onu;

        /// <summary>
        /// Field for I2cDeviceAddr
        /// </summary>
        private byte i2cDeviceAddr;

        /// <summary>
        /// Field for NumBytesToRead
        /// </summary>
        private ushort numBytesToRead;

        /// <summary>
        /// Field for InternalDevAddr
        /// </summary>
        private BoundedList<byte> internalDevAddr;

        /// <summary>
        /// Field for ReturnedData
        /// </summary>
        private BoundedList<byte> returnedData;

        /// <summary>
        /// This may be null when the parameterless constructor is used; it must be set through
        /// ReInitializeOltConnection before sending.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// Initializes a new Read ONU I2C Device util
        /// </summary>
        public ReadOnuI2cDeviceUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The connection is stored before the fields are set, so the util holds whatever it
            // was given, including null.
            this.ReInitializeOltConnection(olt);

            this.onu = new MacAddress();
            this.i2cDeviceAddr = 0;
            this.numBytesToRead = 0;
            // Gives the bounds -1 and 256; the InternalDevAddr setter requires any new list to
            // carry exactly these same bounds.
            this.internalDevAddr = new BoundedList<byte>((Int32)(-1), (Int32)256);
            this.returnedData = new BoundedList<byte>();
        }

        /// <summary>
        /// Initializes a new Read ONU I2C Device util
        /// </summary>
        public ReadOnuI2cDeviceUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Gets or sets the ONU that has the I2C device
        /// <para/>ID Field
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // Setting an equal value is ignored, so no change notification fires; null is
                // rejected after that check.
                if (value == this.Onu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Gets or sets the I2C device address
        /// </summary>
        public byte I2cDeviceAddr
        {
            get
            {
                return this.i2cDeviceAddr;
            }
            set
            {
                if (value == this.I2cDeviceAddr)
                    return;
                this.i2cDeviceAddr = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("I2cDeviceAddr"));
            }
        }

        /// <summary>
        /// Gets or sets the Number of bytes to read from the I2C device
        /// </summary>
        public ushort NumBytesToRead
        {
            get
            {
                return this.numBytesToRead;
            }
            set
            {
                if (value == this.NumBytesToRead)
                    return;
                this.numBytesToRead = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumBytesToRead"));
            }
        }

        /// <summary>
        /// Gets the number of InternalDevAddr entries
        /// </summary>
        public byte InternalDevAddrCount
        {
            get
            {
                // Narrowed to a byte for the wire, so a list longer than 255 entries would report
                // a wrapped count, for example 256 becomes 0.
                return (byte)this.InternalDevAddr.Count;
            }
        }

        /// <summary>
        /// Gets or sets the I2C internal device address
        /// </summary>
        public BoundedList<byte> InternalDevAddr
        {
            get
            {
                return this.internalDevAddr;
            }
            set
            {
                // Only reference identity is compared here, so a different list with equal entries
                // still raises a change notification.
                if ((Object)value == (Object)this.InternalDevAddr)
                    return;
                if ((Object)value == null)
                    throw new ArgumentNullException();

                // The bounds are part of the field's contract; a list with other limits is refused
                // instead of being adopted.
                if (value.MinimumEntries != this.internalDevAddr.MinimumEntries || value.MaximumEntries != this.internalDevAddr.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.internalDevAddr = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("InternalDevAddr"));
            }
        }

        /// <summary>
        /// Gets the number of ReturnedData entries
        /// </summary>
        public ushort ReturnedDataCount
        {
            get
            {
                // Narrowed to a ushort, so more than 65535 entries would wrap the count that gets
                // packed.
                return (ushort)this.ReturnedData.Count;
            }
        }

        /// <summary>
        /// Gets or sets the Data returned from the I2C device
        /// </summary>
        public BoundedList<byte> ReturnedData
        {
            get
            {
                return this.returnedData;
            }
            set
            {
                if ((Object)value == (Object)this.ReturnedData)
                    return;
                if ((Object)value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != this.returnedData.MinimumEntries || value.MaximumEntries != this.returnedData.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.returnedData = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnedData"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            ReadOnuI2cDeviceRequest.SendResult result = this.TrySend();
            result.ThrowErrorExceptions();
        }
        /// <summary>
        /// Copies the util's fields into a fresh request; the util itself is updated only when the
        /// send succeeds.
        /// </summary>
        public ReadOnuI2cDeviceRequest.SendResult TrySend()
        {
            ReadOnuI2cDeviceRequest request = new ReadOnuI2cDeviceRequest();
            request.Onu = this.Onu;
            request.I2cDeviceAddr = this.I2cDeviceAddr;
            request.NumBytesToRead = this.NumBytesToRead;
            // This passes the same list instance to the request rather than a copy.
            request.InternalDevAddr = this.InternalDevAddr;

            ReadOnuI2cDeviceRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;
                // The response's list replaces the current one, so its bounds must match those of
                // the existing ReturnedData or the setter throws.
                this.ReturnedData = result.Response.ReturnedData;
            }

            return result;
        }

        /// <summary>
        /// Makes a shallow clone of this util: all fields in the message are cloned except for lists which are simply copied except for standard strings which are immutable
        /// </summary>
        /// <returns>A shallow clone of the util</returns>
        public ReadOnuI2cDeviceUtil Clone()
        {
            // The clone shares this util's connection, while its field values are copied below.
            ReadOnuI2cDeviceUtil clonedObject = new ReadOnuI2cDeviceUtil(this.olt);
            clonedObject.Onu = this.Onu.Clone();
            clonedObject.I2cDeviceAddr = this.I2cDeviceAddr;
            clonedObject.NumBytesToRead = this.NumBytesToRead;
            clonedObject.InternalDevAddr = this.InternalDevAddr.Clone();
            clonedObject.ReturnedData = this.ReturnedData.Clone();
            return clonedObject;
        }

        /// <summary>
        /// Implicit interface implementation for the clone message
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines if the two Read ONU I2C Device utils are equal
        /// </summary>
        /// <param name="other">Read ONU I2C Device object to compare to</param>
        /// <returns>True if the Read ONU I2C Device utils are equal</returns>
        public bool Equals(ReadOnuI2cDeviceUtil other)
        {
            // Cheap check first
            if (other == null)
                return false;

            // Standard fields
            // Bail out early if we can
            if (!this.Onu.Equals(other.Onu))
                return false;
            if (!this.I2cDeviceAddr.Equals(other.I2cDeviceAddr))
                return false;
            if (!this.NumBytesToRead.Equals(other.NumBytesToRead))
                return false;
            // Lists are compared by their entries, not by reference.
            if (!this.InternalDevAddr.EntriesEqual(other.InternalDevAddr))
                return false;
            return ReturnedData.EntriesEqual(other.ReturnedData);
        }

        /// <summary>
        /// Writes the Read ONU I2C Device util to the binary writer
        /// </summary>
        /// <param name="writer">Writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is Onu, address (1 byte), byte count (2), address count (1),
            // addresses, data count (2), data. Unpack must read in exactly this order.
            this.Onu.Pack(writer);
            writer.Write(this.I2cDeviceAddr);
            writer.Write(this.NumBytesToRead);
            // The count is written before the entries so the reader knows how many bytes follow.
            writer.Write(this.InternalDevAddrCount);
            for (int countIndex = 0; countIndex < this.InternalDevAddr.Count; countIndex++)
            {
                writer.Write(this.InternalDevAddr[countIndex]);
            }
            writer.Write(this.ReturnedDataCount);
            for (int countIndex = 0; countIndex < this.ReturnedData.Count; countIndex++)
            {
                writer.Write(this.ReturnedData[countIndex]);
            }
        }

        /// <summary>
        /// Reads the Read ONU I2C Device util from the binary reader
        /// </summary>
        /// <param name="reader">Reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is wrapped separately so that any read failure reports the name of the
            // field that failed.
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            try
            {
                this.I2cDeviceAddr = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("I2cDeviceAddr");
            }
            try
            {
                this.NumBytesToRead = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumBytesToRead");
            }
            byte internalDevAddrCount = 0;
            try
            {
                internalDevAddrCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InternalDevAddrCount");
            }
            try
            {
                // The list is cleared before it is refilled, so a failure partway leaves it
                // holding only some of the entries.
                this.InternalDevAddr.Clear();
                for (int countIndex = 0; countIndex < internalDevAddrCount; countIndex++)
                {
                    byte tempInternalDevAddr;
                    tempInternalDevAddr = reader.ReadByte();
                    // Add may throw once the list passes its 256-entry bound; that surfaces as an
                    // InternalDevAddr unpack error.
                    this.InternalDevAddr.Add(tempInternalDevAddr);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InternalDevAddr");
            }
            ushort returnedDataCount = 0;
            try
            {
                returnedDataCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReturnedDataCount");
            }
            try
            {
                this.ReturnedData.Clear();
                for (int countIndex = 0; countIndex < returnedDataCount; countIndex++)
                {
                    byte tempReturnedData;
                    tempReturnedData = reader.ReadByte();
                    this.ReturnedData.Add(tempReturnedData);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReturnedData");
            }
        }
    }
}
