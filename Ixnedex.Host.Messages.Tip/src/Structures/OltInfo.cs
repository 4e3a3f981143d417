/*
 * Holds an OLT information record (MAC, vendor OUI, product and firmware versions, a vendor info
 * byte block, chip identifiers and port counts) and converts it to and from a binary stream. Pack,
 * Unpack and GetByteLength walk the fields in the same order. In all three, the size of the vendor
 * info block comes from the list's current Count, never from a length read from the stream. The
 * VendorInfo setter keeps that list's bounds the same as those set in the constructor.
 */
using System;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltInfo : PackableBase, ICustomType, IEquatable<OltInfo>
    {
        #region Instance Variables

        private MacAddress oltEponMac;
        private UInt16 reserved;
        private Oui vendorOui;
        private UInt16 productCode;
        private UInt16 productVersion;
        private UInt16 firmwareVersion;
        /// <summary>
        /// The only variable-size field; its bounds are set in the constructor and kept by the
        /// setter.
        /// </summary>
        private BoundedList<Byte> vendorInfo;
        private UInt16 jedecId;
        private UInt16 chipId;
        private UInt32 chipVersion;
        private Byte numEponPorts;
        private Byte numNniPorts;

        #endregion


        #region Constructors

        public OltInfo()
            : base()
        {
            this.oltEponMac = new MacAddress();
            this.reserved = 0;
            this.vendorOui = new Oui();
            this.productCode = 0;
            this.productVersion = 0;
            this.firmwareVersion = 0;
            // Created with bounds 64 and 64; the VendorInfo setter only accepts a replacement with
            // the same MinimumEntries and MaximumEntries.
            this.vendorInfo = new BoundedList<Byte>(64, 64);
            this.jedecId = 0;
            this.chipId = 0;
            this.chipVersion = 0;
            // Both port counts default to 1 rather than 0; Unpack replaces them with the bytes
            // read.
            this.numEponPorts = 1;
            this.numNniPorts = 1;

        }

        #endregion


        #region Properties

        public MacAddress OltEponMac { get { return oltEponMac; } set { if (value == null) throw new ArgumentNullException(); else oltEponMac = value; } }
        public UInt16 Reserved { get { return reserved; } set { reserved = value; } }
        public Oui VendorOui { get { return vendorOui; } set { if (value == null) throw new ArgumentNullException(); else vendorOui = value; } }
        public UInt16 ProductCode { get { return productCode; } set { productCode = value; } }
        public UInt16 ProductVersion { get { return productVersion; } set { productVersion = value; } }
        public UInt16 FirmwareVersion { get { return firmwareVersion; } set { firmwareVersion = value; } }
        /// <summary>
        /// Null throws ArgumentNullException, and a list whose MinimumEntries or MaximumEntries
        /// differ from the current list's throws ArgumentException, so the bounds from the
        /// constructor carry over to every replacement.
        /// </summary>
        public BoundedList<Byte> VendorInfo { get { return vendorInfo; } set { if (value == null) throw new ArgumentNullException(); else if (value.MinimumEntries != this.vendorInfo.MinimumEntries || value.MaximumEntries != this.vendorInfo.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); else vendorInfo = value; } }
        public UInt16 JedecId { get { return jedecId; } set { jedecId = value; } }
        public UInt16 ChipId { get { return chipId; } set { chipId = value; } }
        public UInt32 ChipVersion { get { return chipVersion; } set { chipVersion = value; } }
        public Byte NumEponPorts { get { return numEponPorts; } set { numEponPorts = value; } }
        public Byte NumNniPorts { get { return numNniPorts; } set { numNniPorts = value; } }
        #endregion


        #region IEquatable<OltInfo> Members

        public bool Equals(OltInfo other) 
        {
            if (other == null) return false;

            if (!this.OltEponMac.Equals(other.OltEponMac)) return false;
            if (!this.Reserved.Equals(other.Reserved)) return false;
            if (!this.VendorOui.Equals(other.VendorOui)) return false;
            if (!this.ProductCode.Equals(other.ProductCode)) return false;
            if (!this.ProductVersion.Equals(other.ProductVersion)) return false;
            if (!this.FirmwareVersion.Equals(other.FirmwareVersion)) return false;
            // VendorInfo is compared with BoundedList.EntriesEqual instead of Equals; every other
            // field uses Equals, in packing order, stopping at the first difference.
            if (!this.VendorInfo.EntriesEqual(other.VendorInfo)) return false;
            if (!this.JedecId.Equals(other.JedecId)) return false;
            if (!this.ChipId.Equals(other.ChipId)) return false;
            if (!this.ChipVersion.Equals(other.ChipVersion)) return false;
            if (!this.NumEponPorts.Equals(other.NumEponPorts)) return false;
            if (!this.NumNniPorts.Equals(other.NumNniPorts)) return false;

            return true;
        }

        #endregion

        #region PackableBase overrides

        public sealed override void Pack(BinaryWriter writer)
        {
            this.OltEponMac.Pack(writer);
            writer.Write(this.Reserved);
            this.VendorOui.Pack(writer);
            writer.Write(this.ProductCode);
            writer.Write(this.ProductVersion);
            writer.Write(this.FirmwareVersion);
            // One byte per current entry and no length prefix, so a reader must already know how
            // many bytes to expect.
            for (Int32 i = 0; i < this.VendorInfo.Count; i++) { writer.Write(this.VendorInfo[i]); }
            writer.Write(this.JedecId);
            writer.Write(this.ChipId);
            writer.Write(this.ChipVersion);
            writer.Write(this.NumEponPorts);
            writer.Write(this.NumNniPorts);
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// Clones the MAC, OUI and vendor info list; the cloned list passes the VendorInfo setter
        /// only if BoundedList.Clone keeps the same MinimumEntries and MaximumEntries.
        /// </summary>
        public OltInfo Clone()
        {
            OltInfo instance = new OltInfo();
            instance.OltEponMac = this.OltEponMac.Clone();
            instance.Reserved = this.Reserved;
            instance.VendorOui = this.VendorOui.Clone();
            instance.ProductCode = this.ProductCode;
            instance.ProductVersion = this.ProductVersion;
            instance.FirmwareVersion = this.FirmwareVersion;
            instance.VendorInfo = this.VendorInfo.Clone();
            instance.JedecId = this.JedecId;
            instance.ChipId = this.ChipId;
            instance.ChipVersion = this.ChipVersion;
            instance.NumEponPorts = this.NumEponPorts;
            instance.NumNniPorts = this.NumNniPorts;
            return instance;
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int length = 0;

            // The MAC is counted as a fixed 6 bytes, not from OltEponMac.GetByteLength, while the
            // OUI below is asked for its own length.
            length += 6;
            length += 2;
            length += this.VendorOui.GetByteLength();
            length += 2;
            length += 2;
            length += 2;
            // Example: with 64 vendor info entries the total is 6+2+2+2+2+64+2+2+4+1+1 = 88 bytes
            // plus the OUI's length.
            length += this.VendorInfo.Count;
            length += 2;
            length += 2;
            length += 4;
            length += 1;
            length += 1;

            return length;
        }

        #endregion

        #region PackableBase overrides

        public override sealed void Unpack(System.IO.BinaryReader reader)
        {
            this.OltEponMac.Unpack(reader);
            this.Reserved = reader.ReadUInt16();
            this.VendorOui.Unpack(reader);
            this.ProductCode = reader.ReadUInt16();
            this.ProductVersion = reader.ReadUInt16();
            this.FirmwareVersion = reader.ReadUInt16();
            // Overwrites existing entries by index, so exactly VendorInfo.Count bytes are read and
            // the list's size never changes here.
            for (Int32 i = 0; i < this.VendorInfo.Count; i++) { this.VendorInfo[i] = reader.ReadByte(); }
            this.JedecId = reader.ReadUInt16();
            this.ChipId = reader.ReadUInt16();
            this.ChipVersion = reader.ReadUInt32();
            this.NumEponPorts = reader.ReadByte();
            this.NumNniPorts = reader.ReadByte();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable form forwards to the typed Clone, so both give the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
