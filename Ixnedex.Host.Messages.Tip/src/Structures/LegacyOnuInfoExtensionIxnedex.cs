/*
 * Holds one vendor-specific extension of legacy ONU info: firmware version, vendor bytes, a base
 * MAC, queue and buffer counts, and chip identifiers, kept in private fields behind properties.
 * The constructor fixes the inherited Extensions classifier to Ixnedex, and the overriding
 * Extensions setter keeps it there. Pack writes the base data and then these fields in one fixed
 * order, UnpackClassifiedFields reads that same order back, and GetSpecificByteLength sums the
 * same field sizes, so all three must change together. Equals compares field by field, and Clone
 * builds a fresh instance and copies every value, cloning the vendor list and the MAC.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class LegacyOnuInfoExtensionIxnedex : LegacyOnuInfoExtension, IEquatable<LegacyOnuInfoExtensionIxnedex>
    {
        #region Private properties
        private UInt16 firmwareVersion;
        /// <summary>
        /// Created with minimum and maximum entry bounds of 64 and 64. The VendorInfo setter only
        /// accepts lists with the same bounds, and Pack, Unpack and the length all go by this
        /// list's Count.
        /// </summary>
        private BoundedList<byte> vendorInfo;
        private MacAddress baseMac;
        private byte maxLinks;
        private byte numPorts;
        private byte numUpQueues;
        private byte queuesPerLinkUp;
        private byte queueIncUp;
        private byte numDnQueues;
        private byte queuesPerPortDn;
        private byte queueIncDn;
        private UInt16 upBufAvailable;
        private UInt16 dnBufAvailable;
        private UInt16 jedecId;
        private UInt16 chipId;
        private UInt32 chipVersion;
        #endregion

        public LegacyOnuInfoExtensionIxnedex()
            : base()
        {
            firmwareVersion = 0;
            vendorInfo = new BoundedList<byte>(64, 64);
            baseMac = new MacAddress();
            maxLinks = 0;
            numPorts = 0;
            numUpQueues = 0;
            queuesPerLinkUp = 0;
            queueIncUp = 0;
            numDnQueues = 0;
            queuesPerPortDn = 0;
            queueIncDn = 0;
            upBufAvailable = 0;
            dnBufAvailable = 0;
            jedecId = 0;
            chipId = 0;
            chipVersion = 0;
            // The overriding setter below never stores a value, so the classifier can only be set
            // through base. This constructor is the only place in this type where that happens.
            base.Extensions = LegacyOnuInfoExtensions.Ixnedex;
        }

        #region  Public properties

        public UInt16 FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public BoundedList<byte> VendorInfo
        {
            get { return vendorInfo; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                // A replacement must carry the same minimum and maximum as the list it replaces. A
                // list built with other bounds throws here, even if it holds the same bytes.
                if (value.MinimumEntries != vendorInfo.MinimumEntries ||
                    value.MaximumEntries != vendorInfo.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vendorInfo = value;
            }
        }

        public MacAddress BaseMac
        {
            get { return baseMac; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                baseMac = value;            
            }
        }

        public byte MaxLinks
        {
            get { return maxLinks; }
            set { maxLinks = value; }
        }

        public byte NumPorts
        {
            get { return numPorts; }
            set { numPorts = value; }
        }

        public byte NumUpQueues
        {
            get { return numUpQueues; }
            set { numUpQueues = value; }
        }

        public byte QueuesPerLinkUp
        {
            get { return queuesPerLinkUp; }
            set { queuesPerLinkUp = value; }
        }

        public byte QueueIncUp
        {
            get { return queueIncUp; }
            set { queueIncUp = value; }
        }

        public byte NumDnQueues
        {
            get { return numDnQueues; }
            set { numDnQueues = value; }
        }

        public byte QueuesPerPortDn
        {
            get { return queuesPerPortDn; }
            set { queuesPerPortDn = value; }
        }

        public byte QueueIncDn
        {
            get { return queueIncDn; }
            set { queueIncDn = value; }
        }

        public UInt16 UpBufAvailable
        {
            get { return upBufAvailable; }
            set { upBufAvailable = value; }
        }

        public UInt16 DnBufAvailable
        {
            get { return dnBufAvailable; }
            set { dnBufAvailable = value; }
        }

        public UInt16 JedecId
        {
            get { return jedecId; }
            set { jedecId = value; }
        }

        public UInt16 ChipId
        {
            get { return chipId; }
            set { chipId = value; }
        }

        public UInt32 ChipVersion
        {
            get { return chipVersion; }
            set { chipVersion = value; }
        }

        /// <summary>
        /// The classifier is fixed for this type. Setting Ixnedex again is silently ignored, and
        /// any other value throws.
        /// </summary>
        public override LegacyOnuInfoExtensions Extensions
        {
            get
            {
                return base.Extensions;
            }

            set
            {
                if (value != LegacyOnuInfoExtensions.Ixnedex)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Ixnedex");
                }
            }
        }

        #endregion

        #region IEquatable<LegacyOnuInfoExtensionIxnedex> members

        /// <summary>
        /// Returns false for null. Otherwise every field must match, and the inherited state is
        /// checked first through base.Equals.
        /// </summary>
        public bool Equals(LegacyOnuInfoExtensionIxnedex other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other) &&
                FirmwareVersion.Equals(other.FirmwareVersion) &&
                VendorInfo.EntriesEqual(other.VendorInfo) &&
                BaseMac.Equals(other.BaseMac) &&
                MaxLinks.Equals(other.MaxLinks) &&
                NumPorts.Equals(other.NumPorts) &&
                NumUpQueues.Equals(other.NumUpQueues) &&
                QueuesPerLinkUp.Equals(other.QueuesPerLinkUp) &&
                QueueIncUp.Equals(other.QueueIncUp) &&
                NumDnQueues.Equals(other.NumDnQueues) &&
                QueuesPerPortDn.Equals(other.QueuesPerPortDn) &&
                QueueIncDn.Equals(other.QueueIncDn) &&
                UpBufAvailable.Equals(other.UpBufAvailable) &&
                DnBufAvailable.Equals(other.DnBufAvailable) &&
                JedecId.Equals(other.JedecId) &&
                ChipId.Equals(other.ChipId) &&
                ChipVersion.Equals(other.ChipVersion))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region IEquatable<LegacyOnuInfoExtension> members

        public override bool Equals(LegacyOnuInfoExtension other)
        {
            // Because this class is sealed, IsAssignableFrom passes only when other is exactly
            // this type. Any other extension type, and null, yields false without a cast.
            if ((other != null) && (typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(other.GetType())))
            {
                return this.Equals((LegacyOnuInfoExtensionIxnedex)other);
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Writes the inherited data first, then each field in a fixed order that
        /// UnpackClassifiedFields mirrors. BinaryWriter writes the UInt16 and UInt32 values
        /// little-endian, and the vendor bytes are written one by one with no count prefix. A
        /// reader therefore has to know the list length in advance.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(firmwareVersion);
            for (int i = 0; i < vendorInfo.Count; ++i)
            {
                writer.Write(vendorInfo[i]);
            }
            baseMac.Pack(writer);
            writer.Write(maxLinks);
            writer.Write(numPorts);
            writer.Write(numUpQueues);
            writer.Write(queuesPerLinkUp);
            writer.Write(queueIncUp);
            writer.Write(numDnQueues);
            writer.Write(queuesPerPortDn);
            writer.Write(queueIncDn);
            writer.Write(upBufAvailable);
            writer.Write(dnBufAvailable);
            writer.Write(jedecId);
            writer.Write(chipId);
            writer.Write(chipVersion);
        }

        /// <summary>
        /// The new instance's constructor already sets the classifier to Ixnedex, so Extensions is
        /// not copied. The vendor list and the MAC are cloned rather than shared, and the cloned
        /// list must keep the original's bounds to pass the VendorInfo setter.
        /// </summary>
        public LegacyOnuInfoExtensionIxnedex CloneSpecific()
        {
            LegacyOnuInfoExtensionIxnedex clone = new LegacyOnuInfoExtensionIxnedex();

            clone.FirmwareVersion = this.FirmwareVersion;
            clone.VendorInfo = this.VendorInfo.Clone();
            clone.BaseMac = this.BaseMac.Clone();
            clone.MaxLinks = this.MaxLinks;
            clone.NumPorts = this.NumPorts;
            clone.NumUpQueues = this.NumUpQueues;
            clone.QueuesPerLinkUp = this.QueuesPerLinkUp;
            clone.QueueIncUp = this.QueueIncUp;
            clone.NumDnQueues = this.NumDnQueues;
            clone.QueuesPerPortDn = this.QueuesPerPortDn;
            clone.QueueIncDn = this.QueueIncDn;
            clone.UpBufAvailable = this.UpBufAvailable;
            clone.DnBufAvailable = this.DnBufAvailable;
            clone.JedecId = this.JedecId;
            clone.ChipId = this.ChipId;
            clone.ChipVersion = this.ChipVersion;
            return clone;
        }

        #region Protected members

        /// <summary>
        /// Adds the byte size of each field in the order Pack writes them. The fixed parts are 2
        /// for the firmware, 6 for the MAC, 8 single bytes, four 2-byte values and 4 for the chip
        /// version, which come to 28. The vendor bytes add their Count, so a list holding 64
        /// entries gives 92.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            length += 2;
            length += this.VendorInfo.Count;
            length += 6;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 4;

            return length;
        }

        /// <summary>
        /// Reads fields in the same order and widths that Pack writes. If a read or write is added
        /// or moved, Pack and GetSpecificByteLength must change with it, or later fields are
        /// misread.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            firmwareVersion = reader.ReadUInt16();

            // Each vendor byte overwrites an existing slot by index, so the list's current Count
            // sets how many bytes are read. Reading does not change the list's size.
            for (int i = 0; i < vendorInfo.Count; ++i)
            {
                vendorInfo[i] = reader.ReadByte();
            }

            // Read (base) MAC address
            baseMac.Unpack(reader);

            // These eight single-byte counts follow the MAC directly, with upstream values first
            // and then downstream.
            maxLinks = reader.ReadByte();
            numPorts = reader.ReadByte();
            numUpQueues = reader.ReadByte();
            queuesPerLinkUp = reader.ReadByte();
            queueIncUp = reader.ReadByte();
            numDnQueues = reader.ReadByte();
            queuesPerPortDn = reader.ReadByte();
            queueIncDn = reader.ReadByte();
            // The buffer sizes and the JEDEC and chip identifiers are read as little-endian
            // UInt16, and the chip version as a UInt32. These are the last 12 bytes of the
            // classified data.
            upBufAvailable = reader.ReadUInt16();
            dnBufAvailable = reader.ReadUInt16();
            jedecId = reader.ReadUInt16();
            chipId = reader.ReadUInt16();
            chipVersion = reader.ReadUInt32();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns the typed copy from CloneSpecific as an object, so callers going through the
        /// base type still get this exact type.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
