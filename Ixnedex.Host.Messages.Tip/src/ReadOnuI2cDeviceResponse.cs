/*
 * Holds and serializes the reply to message ID 102: the ONU's MAC address and the bytes read from
 * its I2C device. The request's Send overloads create it empty, Unpack fills it, and the request's
 * SendResult then compares its Onu with the requested one. Pack, Unpack and GetByteLength share
 * one layout: Onu, a two-byte count, then one byte per data entry.
 */
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    //Auto-generated. Do not modify.
    public sealed class ReadOnuI2cDeviceResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ReadOnuI2cDeviceResponse>
    {
        private MacAddress onu;
        private BoundedList<byte> returnedData;

        public ReadOnuI2cDeviceResponse()
        {
            onu = new MacAddress();
            // Unlike the request's address list, this one is built with the default BoundedList
            // bounds, and the ReturnedData setter holds any replacement to those bounds.
            returnedData = new BoundedList<byte>();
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

        /// <summary>
        /// This count is two bytes wide, unlike the request's one-byte address count. Pack writes
        /// it ahead of the data.
        /// </summary>
        public ushort ReturnedDataCount
        {
            get { return (ushort)this.ReturnedData.Count; }
        }

        public BoundedList<byte> ReturnedData
        {
            get { return returnedData; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only the bounds are compared, so a replacement list must be built with the same
                // limits as the one from the constructor.
                if (value.MinimumEntries != returnedData.MinimumEntries || value.MaximumEntries != returnedData.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                returnedData = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 102; }
        }

        public bool Equals(ReadOnuI2cDeviceResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // The data bytes are compared by their entries, not by list identity.
            return this.Onu.Equals(other.Onu) && this.ReturnedData.EntriesEqual(other.ReturnedData);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.ReturnedDataCount);
            for (int i = 0; i < this.ReturnedData.Count; i++)
            {
                writer.Write(this.ReturnedData[i]);
            }
        }

        /// <summary>
        /// The list is cleared before it is filled, so an instance that is unpacked again holds
        /// only the latest data.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            ushort count = reader.ReadUInt16();
            this.ReturnedData.Clear();
            while (this.ReturnedData.Count < count)
            {
                this.ReturnedData.Add(reader.ReadByte());
            }
        }

        /// <summary>
        /// Example with 4 returned bytes: 6 for Onu, plus 2 for the count, plus 4, which gives 12.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 2;
            length += this.ReturnedData.Count;
            return length;
        }

        /// <summary>
        /// Both Onu and the data list are cloned, so the copy shares no mutable state with this
        /// response.
        /// </summary>
        public ReadOnuI2cDeviceResponse Clone()
        {
            ReadOnuI2cDeviceResponse copy = new ReadOnuI2cDeviceResponse();
            copy.Onu = this.Onu.Clone();
            copy.ReturnedData = this.ReturnedData.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
