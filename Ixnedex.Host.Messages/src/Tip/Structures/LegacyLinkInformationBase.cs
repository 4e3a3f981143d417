/*
 * Holds the ONU/link information record and converts it to and from its binary form. Pack writes
 * the vendor OUI, four 16-bit values, the extension structure and then each TLV, with no count or
 * length before them. Unpack reads the same order and takes TLVs until the stream ends.
 * GetByteLength follows that layout, Equals compares field by field, and Clone copies the
 * reference-type members with their own Clone methods. Each setter raises PropertyChanged only
 * when the value changes, and the reference-typed setters reject null.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using System.IO;
    using Utilities;

    /// <summary>
    /// ONU/Link information base structure
    /// </summary>
    public class LegacyLinkInformationBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<LegacyLinkInformationBase>
    {
        private Oui vendorOui;

        /// <summary>
        /// Gets or sets the The IEEE OUI of the manufacture of the ONU (as retrieved from ONU personality)
        /// </summary>
        public Oui VendorOui
        {
            get
            {
                return vendorOui;
            }

            set
            {
                // The reference check runs before the null check. The constructor never leaves
                // vendorOui null, so assigning null always reaches the throw.
                if (object.ReferenceEquals(value, this.VendorOui))
                {   // Published, no action
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                vendorOui = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("VendorOui"));
            }
        }

        private ushort productCode;

        /// <summary>
        /// Gets or sets the The product code of the ONU (as retrieved from ONU personality)
        /// </summary>
        public ushort ProductCode
        {
            get
            {
                return productCode;
            }

            set
            {
                // An equal value returns early, so no PropertyChanged is raised for an unchanged
                // value; the other ushort setters work the same way.
                if (value == this.ProductCode)
                {   // Published, no action
                    return;
                }
                
                productCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductCode"));
            }
        }

        private ushort productVersion;

        /// <summary>
        /// Gets or sets the The product version of the ONU (as retrieved from ONU personality)
        /// </summary>
        public ushort ProductVersion
        {
            get
            {
                return productVersion;
            }

            set
            {
                if (value == this.ProductVersion)
                {   // Published, no action
                    return;
                }
                
                productVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductVersion"));
            }
        }

        private ushort llid;

        /// <summary>
        /// Gets or sets the The currently assigned LLID
        /// </summary>
        public ushort Llid
        {
            get
            {
                return llid;
            }

            set
            {
                if (value == this.Llid)
                {   // Published, no action
                    return;
                }
                
                llid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Llid"));
            }
        }

        private ushort rtt;

        /// <summary>
        /// Gets or sets the The current round trip time (range value)
        /// </summary>
        public ushort Rtt
        {
            get
            {
                return rtt;
            }

            set
            {
                if (value == this.Rtt)
                {   // Published, no action
                    return;
                }
                
                rtt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rtt"));
            }
        }

        private LegacyOnuInfoExtension tekExtensions;

        /// <summary>
        /// Gets or sets the The supported vendor-specific extensions
        /// </summary>
        public LegacyOnuInfoExtension TekExtensions
        {
            get
            {
                return tekExtensions;
            }

            set
            {
                if (object.ReferenceEquals(value, this.TekExtensions))
                {   // Published, no action
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                tekExtensions = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("TekExtensions"));
            }
        }

        /// <summary>
        /// The constructor creates this list and the setter never stores null, so it is never null.
        /// </summary>
        private BoundedList<LegacyOnuInfoTlv> tlvs;

        /// <summary>
        /// Gets or sets the Extra information TLVs
        /// </summary>
        public BoundedList<LegacyOnuInfoTlv> Tlvs
        {
            get
            {
                return tlvs;
            }

            set
            {
                if (object.ReferenceEquals(value, this.Tlvs))
                {   // Published, no action
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, which starts as the list the default constructor creates. Any other
                // list throws ArgumentException.
                if (value.MinimumEntries != tlvs.MinimumEntries || value.MaximumEntries != tlvs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                tlvs = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Tlvs"));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LegacyLinkInformationBase()
        {
            // Each reference field gets a non-null default so that the setters, Pack,
            // GetByteLength and Equals can dereference it. TekExtensions starts as an
            // OnuInfoExtensionUnknown.
            this.vendorOui = new Oui();
            this.productCode = 0;
            this.productVersion = 0;
            this.llid = 0;
            this.rtt = 0;
            this.tekExtensions = new OnuInfoExtensionUnknown();
            this.tlvs = new BoundedList<LegacyOnuInfoTlv>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LegacyLinkInformationBase(Oui vendorOui, ushort productCode, ushort productVersion, ushort llid, ushort rtt, LegacyOnuInfoExtension tekExtensions, IEnumerable<LegacyOnuInfoTlv> tlvs) 
            : this()
        {
            // This runs after the default constructor, so every assignment goes through a setter.
            // A null vendorOui or tekExtensions throws ArgumentNullException, and non-default
            // values raise PropertyChanged. The TLVs are appended to the list the default
            // constructor made, which keeps that list's bounds.
            this.VendorOui = vendorOui;
            this.ProductCode = productCode;
            this.ProductVersion = productVersion;
            this.Llid = llid;
            this.Rtt = rtt;
            this.TekExtensions = tekExtensions;
            this.Tlvs.AddRange(tlvs);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LegacyLinkInformationBase(Oui vendorOui, ushort productCode, ushort productVersion, ushort llid, ushort rtt, LegacyOnuInfoExtension tekExtensions, params LegacyOnuInfoTlv[] tlvs) 
            : this()
        {
            // Works like the overload above but takes the TLVs as a params array.
            this.VendorOui = vendorOui;
            this.ProductCode = productCode;
            this.ProductVersion = productVersion;
            this.Llid = llid;
            this.Rtt = rtt;
            this.TekExtensions = tekExtensions;
            this.Tlvs.AddRange(tlvs);
        }

    /// <summary>
    /// Tests for structure equality
    /// </summary>
    public bool Equals(LegacyLinkInformationBase other)
    {
        if (other == null) 
        {
            return false;
        }

        // Fields are compared in Pack order and the comparison stops at the first difference. Tlvs
        // uses EntriesEqual, which compares the entries rather than the list references.
        return VendorOui.Equals(other.VendorOui) && ProductCode.Equals(other.ProductCode) && ProductVersion.Equals(other.ProductVersion) && Llid.Equals(other.Llid) && Rtt.Equals(other.Rtt) && TekExtensions.Equals(other.TekExtensions) && Tlvs.EntriesEqual(other.Tlvs);
    }

        /// <summary>
        /// Packs the data structure using the binary format.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            VendorOui.Pack(writer);
            // BinaryWriter writes each ushort as two little-endian bytes.
            writer.Write(ProductCode);
            writer.Write(ProductVersion);
            writer.Write(Llid);
            writer.Write(Rtt);
            TekExtensions.Pack(writer);
            // TLVs are written back to back with no count, so a reader can find their end only
            // from the end of the data; Unpack relies on this.
            for (int i0 = 0; i0 < this.Tlvs.Count; i0++)
            {
                Tlvs[i0].Pack(writer);
            }
        }

        /// <summary>
        /// Clone this structure
        /// </summary>
        public LegacyLinkInformationBase Clone()
        {
            LegacyLinkInformationBase clone = new LegacyLinkInformationBase();
            clone.VendorOui = VendorOui.Clone();
            clone.ProductCode = ProductCode;
            clone.ProductVersion = ProductVersion;
            clone.Llid = Llid;
            clone.Rtt = Rtt;
            clone.TekExtensions = (LegacyOnuInfoExtension)TekExtensions.Clone();
            // Assigning through the Tlvs setter requires the cloned list to have the same bounds
            // as the list the clone's constructor created. Otherwise ArgumentException is thrown.
            clone.Tlvs = Tlvs.Clone();
            return clone;
        }

        /// <summary>
        /// Gets the byte length of the data structure
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            // The fixed part counts 3 bytes for the OUI plus four 2-byte fields, 11 bytes in all.
            // For example, an extension of 4 bytes and two TLVs of 6 bytes each give 11 + 4 + 12 =
            // 27.
            byteLength += 3;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            byteLength += TekExtensions.GetByteLength();
            for (int i0 = 0; i0 < this.Tlvs.Count; i0++)
            {
                byteLength += this.Tlvs[i0].GetByteLength();
            }
            return byteLength;
        }

        /// <summary>
        /// Unpacks the data structure from the binary format.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Fields are read in the order Pack writes them. Each failure is rethrown as a
            // MessageUnpackException that names the field, passing on the inner FailurePath when a
            // nested structure supplied one.
            try
            {
                // The existing Oui instance is filled in place, not replaced.
                VendorOui.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("VendorOui", ex.FailurePath);
            }

            // Any exception here, such as reaching the end of the stream partway through a value,
            // becomes a MessageUnpackException naming ProductCode. The next three fields work the
            // same way.
            try
            {
                ProductCode = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProductCode");
            }
            
            try
            {
                ProductVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProductVersion");
            }
            
            try
            {
                Llid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Llid");
            }
            
            try
            {
                Rtt = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Rtt");
            }
            
            try
            {
                // Unlike VendorOui, the extension is replaced through the setter by whatever
                // object StaticUnpack returns, so its runtime type can differ from the previous
                // value.
                TekExtensions = LegacyOnuInfoExtension.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TekExtensions", ex.FailurePath);
            }
            try
            {
                // Clearing first stops entries from an earlier unpack from mixing with the new
                // ones.
                Tlvs.Clear();
                // TLVs run to the end of the stream, so this structure must be the last thing in
                // it, and the stream must report Position and Length. If no bytes are left, the
                // list stays empty.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    LegacyOnuInfoTlv u = LegacyOnuInfoTlv.StaticUnpack(reader);
                                   Tlvs.Add(u);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Tlvs", ex.FailurePath);
            }
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
