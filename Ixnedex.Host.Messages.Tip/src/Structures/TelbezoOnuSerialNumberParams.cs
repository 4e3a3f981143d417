namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;
    using System.Linq;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// Serial data of the unit, with a fixed wire layout: 4 vendor bytes, a 32-bit model, a MAC, 8
    /// hardware version bytes and 16 software version bytes.
    /// </summary>
    public sealed class TelbezoOnuSerialNumberParams : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuSerialNumberParams>
    {
        private BoundedList<byte> vendorId;
        private UInt32 onuModel;
        private MacAddress onuMac;
        private BoundedList<byte> hwVersion;
        private BoundedList<byte> swVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuSerialNumberParams"/> class.
        /// </summary>
        public TelbezoOnuSerialNumberParams()
        {
            // Each list has equal minimum and maximum counts, which fixes every byte field at an
            // exact length.
            this.vendorId = new BoundedList<byte>(4, 4);
            this.onuModel = 0;
            this.onuMac = new MacAddress();
            this.hwVersion = new BoundedList<byte>(8, 8);
            this.swVersion = new BoundedList<byte>(16, 16);
        }

        /// <summary>
        /// Gets or sets VendorId count must be between 4 and 4.
        /// </summary>
        public BoundedList<byte> VendorId
        {
            get
            {
                return this.vendorId;
            }

            set
            {
                // A replacement list must have the same bounds as the current one, here exactly 4
                // entries. This keeps the wire length fixed.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.vendorId.MinimumEntries || value.MaximumEntries != this.vendorId.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorId = value;
            }
        }

        /// <summary>
        /// Gets or sets OnuModel.
        /// </summary>
        public UInt32 OnuModel
        {
            get
            {
                return this.onuModel;
            }

            set
            {
                this.onuModel = value;
            }
        }

        /// <summary>
        /// Gets or sets OnuMac.
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                // Null is refused so that Pack, Unpack and Clone can use the MAC without checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
            }
        }

        /// <summary>
        /// Gets or sets HwVersion count must be between 8 and 8.
        /// </summary>
        public BoundedList<byte> HwVersion
        {
            get
            {
                return this.hwVersion;
            }

            set
            {
                // Replacement lists must have exactly 8 entries as their bounds.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.hwVersion.MinimumEntries || value.MaximumEntries != this.hwVersion.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.hwVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets SwVersion count must be between 16 and 16.
        /// </summary>
        public BoundedList<byte> SwVersion
        {
            get
            {
                return this.swVersion;
            }

            set
            {
                // Replacement lists must have exactly 16 entries as their bounds.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.swVersion.MinimumEntries || value.MaximumEntries != this.swVersion.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.swVersion = value;
            }
        }

        /// <summary>
        /// Checks if this TelbezoOnuSerialNumberParams is equal to another TelbezoOnuSerialNumberParams.
        /// </summary>
        /// <param name= "other">
        /// The TelbezoOnuSerialNumberParams to compare it to.
        /// </param>
        /// <returns>
        /// True if they are equal, false otherwise.
        /// </returns>
        public bool Equals(TelbezoOnuSerialNumberParams other)
        {
            if (other == null)
            {
                return false;
            }

            // The byte lists are compared by their entries, not by reference.
            return
                this.VendorId.EntriesEqual(other.VendorId)
                && this.OnuModel.Equals(other.OnuModel)
                && this.OnuMac.Equals(other.OnuMac)
                && this.HwVersion.EntriesEqual(other.HwVersion)
                && this.SwVersion.EntriesEqual(other.SwVersion);
        }

        /// <summary>
        /// Packs a binary writer with the data of this TelbezoOnuSerialNumberParams.
        /// </summary>
        /// <param name= "writer">
        /// The writer to be packed with the data from this object.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes one byte per entry. The order of the fields must match Unpack.
            for (int i0 = 0; i0 < this.VendorId.Count; i0++)
            {
                writer.Write(this.VendorId[i0]);
            }

            // The model is written by BinaryWriter in little-endian order, 4 bytes.
            writer.Write(this.OnuModel);
            this.OnuMac.Pack(writer);

            for (int i0 = 0; i0 < this.HwVersion.Count; i0++)
            {
                writer.Write(this.HwVersion[i0]);
            }

            for (int i0 = 0; i0 < this.SwVersion.Count; i0++)
            {
                writer.Write(this.SwVersion[i0]);
            }
        }

        /// <summary>
        /// Returns a duplicate TelbezoOnuSerialNumberParams.
        /// </summary>
        /// <returns>
        /// The duplicate TelbezoOnuSerialNumberParams.
        /// </returns>
        public TelbezoOnuSerialNumberParams Clone()
        {
            // Each list and the MAC are cloned so the duplicate shares no mutable objects. The
            // clones keep their bounds, so the setters accept them.
            TelbezoOnuSerialNumberParams duplicate = new TelbezoOnuSerialNumberParams();

            duplicate.VendorId = this.VendorId.Clone();
            duplicate.OnuModel = this.OnuModel;
            duplicate.OnuMac = this.OnuMac.Clone();
            duplicate.HwVersion = this.HwVersion.Clone();
            duplicate.SwVersion = this.SwVersion.Clone();

            return duplicate;
        }

        /// <summary>
        /// Gets the length of this encapsulating type in bytes.
        /// </summary>
        /// <returns>
        /// The length of this encapsulating type in bytes.
        /// </returns>
        public int GetByteLength()
        {
            int byteLength = 0;

            // The total follows from the counts: 4 + 4 + 6 + 8 + 16 = 38 bytes with the default
            // bounds. The 6 counts the MAC bytes.
            byteLength += this.VendorId.Count;
            byteLength += 4;
            byteLength += 6;
            byteLength += this.HwVersion.Count;
            byteLength += this.SwVersion.Count;            

            return byteLength;
        }

        /// <summary>
        /// Unpacks a binary reader into this TelbezoOnuSerialNumberParams.
        /// </summary>
        /// <param name= "reader">
        /// The reader that provides the data for this object.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing lists, using their current counts as the number of bytes to
            // read. A short stream throws EndOfStreamException.
            for (int i0 = 0; i0 < this.VendorId.Count; i0++)
            {
                this.VendorId[i0] = reader.ReadByte();
            }

            // Read little-endian to match Pack.
            this.OnuModel = reader.ReadUInt32();
            this.OnuMac.Unpack(reader);

            for (int i0 = 0; i0 < this.HwVersion.Count; i0++)
            {
                this.HwVersion[i0] = reader.ReadByte();
            }

            for (int i0 = 0; i0 < this.SwVersion.Count; i0++)
            {
                this.SwVersion[i0] = reader.ReadByte();
            }
        }

        /// <summary>
        /// Creates a duplicate object.
        /// </summary>
        /// <returns>
        /// The duplicate object.
        /// </returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

}
