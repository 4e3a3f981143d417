using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message is used to read and write to a device (I2C Device).
    /// </summary>
    public class I2CDeviceMessage : Message, IReadMessage, IWriteMessage
    {
        /// <summary>
        /// The device adressed by the ONU over the I2C bus.
        /// </summary>
        public byte DeviceAddress;

        /// <summary>
        /// Number of bytes to read.
        /// </summary>
        public ushort BytesToRead;

        /// <summary>
        /// The number of bytes to write.
        /// </summary>
        public ushort BytesToWrite;
        /// <summary>
        /// Address of the bytes to read or write on the ONU Device.
        /// </summary>
        public byte AddressBytes;
        /// <summary>
        /// Byte array containing the address of the device
        /// </summary>
        public byte[] Address;
        /// <summary>
        /// Byte array containing the the device's address.
        /// </summary>
        public byte[] Data;

        /// <summary>
        /// The target ONU to communicate with on the link.
        /// </summary>
        public MacAddress OnuLabel = MacAddress.Default;

        /// <summary>
        /// Default constructor
        /// </summary>
        public I2CDeviceMessage()
        {
            // One 1400-byte buffer serves as both Address and Data. Writing through either name
            // changes the other, so on a read the returned data overwrites the address bytes.
            Address = new byte[1400];
            Data = Address;
        }

        /// <summary>
        /// Sets the settings on this message to a Get Message.
        /// </summary>
        public void SetToReadMessage()
        {
            msgId = (ushort)MessageIds.GetONUI2CDevice;
        }

        /// <summary>
        /// Sets the settings on this message to a Set Message.
        /// </summary>
        public void SetToWriteMessage()
        {
            msgId = (ushort)MessageIds.SetONUI2CDevice;
        }

        /// <summary>
        /// Pack this message so it can be sent to an OLT
        /// </summary>
        /// <param name="corrTag">Correlation tags to send on the fields.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);
            //Use a different packing for GET and SET
            if (msgId == (ushort)MessageIds.GetONUI2CDevice)
            {
                //Pack the message
                OnuLabel.Pack(stream);
                // A read sends the device address, the 2-byte read length, the address length,
                // then that many address bytes. AddressBytes must not exceed 1400.
                stream.Write(DeviceAddress);
                stream.Write(BytesToRead);
                stream.Write(AddressBytes);

                for (int i = 0; i < AddressBytes; i++)
                    stream.Write(Address[i]);
            }
            else if (msgId == (ushort)MessageIds.SetONUI2CDevice)
            {
                //Pack the message
                OnuLabel.Pack(stream);
                stream.Write(DeviceAddress);
                // A write sends the device address, the 2-byte write length, then the data, with
                // no address section. BytesToWrite must not exceed the buffer length of 1400.
                stream.Write(BytesToWrite);

                for (int i = 0; i < BytesToWrite; i++)
                    stream.Write(Data[i]);
            }
            else
                throw new Exception("Attempting to pack message of type I2CDevice with unexpected message ID of " +
                                    msgId);

            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks a device response to this message.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device.</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);
            if (msgId == (ushort)MessageIds.GetONUI2CDevice)
            {
                // Only a read reply is checked and parsed. It echoes the label, the device address
                // and the length before the data.
                MacAddress tmp = new MacAddress(stream);
                if (tmp != OnuLabel) throw new Exception("Mismatch entity ID on Unpack.");
                DeviceAddress = stream.ReadByte();
                BytesToRead = stream.ReadUInt16();

                // BytesToRead comes from the reply. A value above the buffer length throws
                // IndexOutOfRangeException partway through.
                for (int i = 0; i < BytesToRead; i++)
                    Data[i] = stream.ReadByte();
            }
            else if (msgId == (ushort)MessageIds.SetONUI2CDevice)
            {
                //Nothing on a SET message.
            }
            else
                throw new Exception("Unknown message id when unpacking Onu I2C Device.");
        }
    }
}
