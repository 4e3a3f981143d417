/*
 * Defines the structures and descriptors for TIP messages about laser info and the legacy ONU link
 * information base, together with a polymorphic vendor extension. LegacyLinkInformationBase packs,
 * in order, an OUI, four ushort fields, one LegacyOnuInfoExtension and then a run of TLVs, and its
 * Unpack reads them back in the same order. The extension is rebuilt through
 * LegacyOnuInfoExtension.StaticUnpack, which reads a two-byte directive and picks the subclass
 * from it; the TLVs then take up every remaining byte of the stream. GetByteLength adds up the
 * same parts that Pack writes. The descriptor classes expose the enums and fields to the message
 * framework, and their SetValue calls go through the public property setters, so the same null and
 * bounds checks apply there.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

/** @file
 * The file contains structures for TIP message types
 */

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Laser-info description
    /// <summary>
    /// Describes the byte-backed LaserInfoSerialEncoding enum to the message framework and files it
    /// under the OLT low-level category.
    /// </summary>
    sealed class LaserInfoSerialEncodingDescriptor : EnumDescriptor<Tip.Structures.LaserInfoSerialEncoding, byte>
    {
        public override string ShortName
        {
            get { return "LaserInfoSerialEncoding"; }
        }
        public override string LongName
        {
            get { return "Laser Info Serial Encoding"; }
        }
        public override string Description
        {
            get { return "Laser info: indicates the serial encoding mechanism that is the normal design target"; }
        }
        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }
        public override bool Flags
        {
            // Flags is false, so each value is one exclusive code and not a set of bits. For
            // example, 3 means NRZ on its own, not the combination of 1 (8B/10B) and 2 (4B/5B).
            get { return false; }
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries cover the byte values 0 through 6 in order, with 0 as Unspecified. A byte
            // outside that range has no named entry, so this list must be kept in step with the
            // enum's values.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Unspecified", "Unspecified", "Unspecified", (byte)0),
                new EnumEntryDescriptor<byte>("Enc8B10B", "Enc8 B10 B", "8B/10B", (byte)1),
                new EnumEntryDescriptor<byte>("Enc4B5B", "Enc4 B5 B", "4B/5B", (byte)2),
                new EnumEntryDescriptor<byte>("Nrz", "Nrz", "NRZ", (byte)3),
                new EnumEntryDescriptor<byte>("Manchester", "Manchester", "Manchester", (byte)4),
                new EnumEntryDescriptor<byte>("SonetScrambled", "Sonet Scrambled", "SONET Scrambled", (byte)5),
                new EnumEntryDescriptor<byte>("Enc64B66B", "Enc64 B66 B", "64B/66B", (byte)6)
            };
        }
    }

    /// <summary>
    /// Describes the byte-backed LaserInfoSff8472Compliance enum for the message framework, under
    /// the OLT low-level category.
    /// </summary>
    sealed class LaserInfoSff8472ComplianceDescriptor : EnumDescriptor<Tip.Structures.LaserInfoSff8472Compliance, byte>
    {
        public override string ShortName
        {
            get { return "LaserInfoSff8472Compliance"; }
        }
        public override string LongName
        {
            get { return "Laser Info Sff8472 Compliance"; }
        }
        public override string Description
        {
            get { return "Laser info: indicates which feature SFF-8472 set(s) are implemented in the receiver"; }
        }
        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }
        public override bool Flags
        {
            get { return false; }
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The values 0 to 3 are ordinal codes and not bit masks, so 3 does not mean 1 and 2
            // together. Here the values are plain int literals, which convert to byte implicitly
            // because each constant fits in a byte. The result is the same as the explicit (byte)
            // casts used in the other enum descriptors.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Undefined", "Undefined", "Digital diagnostic functionality not " +
                    "included or undefined", 0),
                new EnumEntryDescriptor<byte>("Rev93", "Rev93", "Includes functionality described in Rev " +
                    "9.3 of SFF-8472", 1),
                new EnumEntryDescriptor<byte>("Rev95", "Rev95", "Includes functionality described in Rev " +
                    "9.5 of SFF-8472", 2),
                new EnumEntryDescriptor<byte>("Rev102", "Rev102", "Includes functionality described in Rev " +
                    "10.2 of SFF-8472", 3)
            };
        }
    }

    /// <summary>
    /// Describes the byte-backed LaserInfoTransceiverType enum for the message framework, under the
    /// OLT low-level category.
    /// </summary>
    sealed class LaserInfoTransceiverTypeDescriptor : EnumDescriptor<Tip.Structures.LaserInfoTransceiverType, byte>
    {
        public override string ShortName
        {
            get { return "LaserInfoTransceiverType"; }
        }
        public override string LongName
        {
            get { return "Laser Info Transceiver Type"; }
        }
        public override string Description
        {
            get { return "Laser info: type of transceiver"; }
        }
        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }
        public override bool Flags
        {
            get { return false; }
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 0 to 3 are exclusive because Flags is false. Code 0 is the catch-all entry for
            // an unknown or unsupported transceiver.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Unknown", "Unknown", "Unknown or unsupported", (byte)0),
                new EnumEntryDescriptor<byte>("Gbic", "Gbic", "GBIC", (byte)1),
                new EnumEntryDescriptor<byte>("Sff", "Sff", "Module soldered to motherboard (ex. SFF)", (byte)2),
                new EnumEntryDescriptor<byte>("Sfp", "Sfp", "SFP", (byte)3)
            };
        }
    }
    #endregion
    #region Optical Maintenance Interface structure
    /// <summary>
    /// The legacy link information base
    /// </summary>
    public sealed class LegacyLinkInformationBase : PackableBase, ICustomType, IEquatable<LegacyLinkInformationBase>, ICloneable
    {
        /// <summary>
        /// Never null after construction: the constructor creates one, and the VendorOui setter
        /// rejects null. Pack, Equals, Clone and GetByteLength all dereference it without checking.
        /// </summary>
        private Oui vendorOui;
        /// <summary>
        /// Each of the four ushort fields takes two bytes when packed, in the byte order of
        /// whichever writer or reader is passed in.
        /// </summary>
        private ushort productCode;
        private ushort productVersion;
        private ushort llid;
        private ushort rtt;
        /// <summary>
        /// Never null. Its concrete subclass depends on the two-byte directive read during Unpack,
        /// and the object is replaced, not refilled, on each Unpack.
        /// </summary>
        private LegacyOnuInfoExtension tekExtensions;
        /// <summary>
        /// The minimum and maximum entry counts of this list are fixed by the list created in the
        /// constructor. The Tlvs setter refuses any replacement whose bounds differ.
        /// </summary>
        private BoundedList<LegacyOnuInfoTlv> tlvs;

        /// <summary>
        /// Constructs a new legacy Link information base
        /// </summary>
        public LegacyLinkInformationBase()
        {
            // Every field starts non-null or zero, so a new instance can be packed, compared,
            // cloned and measured straight away.
            vendorOui = new Oui();
            productCode = 0;
            productVersion = 0;
            llid = 0;
            rtt = 0;
            // The default extension is the unknown subclass, whose directive field starts at 0. A
            // freshly built instance therefore packs the two-byte directive 0 in the extension
            // slot.
            tekExtensions = new OnuInfoExtensionUnknown();
            // Whatever bounds this default list has become the only bounds the Tlvs setter will
            // accept from then on.
            tlvs = new BoundedList<LegacyOnuInfoTlv>();
        }

        /// <summary>
        /// The vendor OUI
        /// </summary>
        public Oui VendorOui
        {
            get { return vendorOui; }
            set
            {
                // Pack, Equals, Clone and GetByteLength call methods on VendorOui directly, so
                // rejecting null here keeps those methods from throwing NullReferenceException.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                vendorOui = value;
            }
        }

        /// <summary>
        /// The product code
        /// </summary>
        public ushort ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }

        /// <summary>
        /// The product version
        /// </summary>
        public ushort ProductVersion
        {
            get { return productVersion; }
            set { productVersion = value; }
        }

        /// <summary>
        /// The LLID of the ONU
        /// </summary>
        public ushort Llid
        {
            get { return llid; }
            set { llid = value; }
        }

        /// <summary>
        /// The round trip time
        /// </summary>
        public ushort Rtt
        {
            get { return rtt; }
            set { rtt = value; }
        }

        /// <summary>
        /// Vendor proprietary extensions to ONU information
        /// </summary>
        public LegacyOnuInfoExtension TekExtensions
        {
            get { return tekExtensions; }
            set
            {
                // Rejecting null keeps Pack, Equals, Clone and GetByteLength safe to call on
                // TekExtensions. Any subclass instance is accepted, and its directive is not
                // compared with its type.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                tekExtensions = value;
            }
        }

        /// <summary>
        /// TLVs included in this structure
        /// </summary>
        public BoundedList<LegacyOnuInfoTlv> Tlvs
        {
            get { return tlvs; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so swapping the list object never changes the bounds. To change the
                // contents under other bounds is not possible; callers clear and add entries on
                // the existing list instead.
                if (value.MinimumEntries != tlvs.MinimumEntries || value.MaximumEntries != tlvs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                tlvs = value;
            }
        }

        /// <summary>
        ///     Tests if the referenced legacy link information base is equal to this instance.
        /// </summary>
        ///
        /// <param name="other">
        ///     A reference to the legacy link information base to compare to this
        ///     instance.
        /// </param>
        ///
        /// <returns>
        ///     Returns true if <paramref name="other"/> is an identical legacy link information base.
        /// </returns>
        public bool Equals(LegacyLinkInformationBase other)
        {
            // No == operator is declared on this class, so this is a reference check for null.
            if (other == null)
            {
                return false;
            }

            // The scalar fields and the extension are compared first, and the && chain stops at
            // the first mismatch, so the TLV lists are only compared when everything else matches.
            // TekExtensions.Equals is virtual, so the extension's runtime subclass decides how
            // that comparison is done.
            if (VendorOui.Equals(other.VendorOui) && ProductCode.Equals(other.ProductCode) &&
                ProductVersion.Equals(other.ProductVersion) && Llid.Equals(other.Llid) &&
                Rtt.Equals(other.Rtt) && TekExtensions.Equals(other.TekExtensions))
            {
                return Tlvs.EntriesEqual(other.Tlvs);
            }
            return false;
        }

        /// <summary>
        /// Writes this structure through the given writer.
        /// </summary>
        /// <param name="writer">
        /// The variable-endianed writer through which this structure is to be serialized  
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // The write order is OUI, product code, product version, LLID, RTT, extension, then
            // TLVs. Unpack, GetByteLength and the descriptor's GetFields use the same order, so
            // changing one means changing all four.
            VendorOui.Pack(writer);
            // Each ushort is written as two bytes through the supplied writer, which sets the byte
            // order.
            writer.Write(ProductCode);
            writer.Write(ProductVersion);
            writer.Write(Llid);
            writer.Write(Rtt);
            TekExtensions.Pack(writer);
            // No count or length prefix is written before the TLVs. A reader can only tell where
            // they end by reaching the end of the stream, as Unpack does.
            for (int index = 0; index < Tlvs.Count; index++ )
            {
                Tlvs[index].Pack(writer);
            }
        }

        /// <summary>
        ///     Creates a new legacy link information base that is a deep copy of the current instance.
        /// </summary>
        public LegacyLinkInformationBase Clone()
        {
            // The copy is built through the property setters, so their checks apply to it. In
            // particular, the cloned TLV list is checked against the bounds of the new instance's
            // default list.
            LegacyLinkInformationBase result = new LegacyLinkInformationBase();
            result.VendorOui = VendorOui.Clone();
            result.ProductCode = ProductCode;
            result.ProductVersion = ProductVersion;
            result.Llid = Llid;
            result.Rtt = Rtt;
            // The cast is needed because the extension's Clone returns object. It relies on each
            // subclass returning an instance of its own type.
            result.TekExtensions = (LegacyOnuInfoExtension)TekExtensions.Clone();
            // The setter throws ArgumentException if the cloned list's bounds differ from those of
            // the default list created by the new instance's constructor.
            result.Tlvs = Tlvs.Clone();
            return result;
        }

        /// <summary>
        /// Gets the data length for a serialized instance of this structure
        /// </summary>
        /// <returns>
        /// The data length necessary to serialize this instance
        /// </returns>
        public int GetByteLength()
        {
            // Adds up the same parts that Pack writes, in the same order.
            int result = 0;

            result += VendorOui.GetByteLength();
            // These four 2s are the two-byte product code, product version, LLID and RTT. For
            // example, with an n-byte OUI, an extension that has no specific bytes and no TLVs,
            // the total is n + 8 + 2.
            result += 2;
            result += 2;
            result += 2;
            result += 2;
            // This includes the extension's two-byte directive plus whatever bytes its subclass
            // reports for its own fields.
            result += TekExtensions.GetByteLength();
            for (int index = 0; index < Tlvs.Count; index++)
            {
                result += Tlvs[index].GetByteLength();
            }

            return result;
        }

        /// <summary>
        /// Reads a serialized instance of this structure from the given reader
        /// </summary>
        /// <param name="reader">
        /// The variable-endian reader through which a serialized instance of this structure is being read
        /// </param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The existing OUI object is filled in place, while the extension below is replaced by
            // a newly created object.
            VendorOui.Unpack(reader);
            ProductCode = reader.ReadUInt16();
            ProductVersion = reader.ReadUInt16();
            Llid = reader.ReadUInt16();
            Rtt = reader.ReadUInt16();
            // StaticUnpack consumes the directive itself and builds the matching subclass. Calling
            // Unpack on the current TekExtensions would keep the old subclass type whatever
            // directive is read.
            TekExtensions = LegacyOnuInfoExtension.StaticUnpack(reader);
            // Clearing first keeps a second Unpack on the same instance from adding to TLVs left
            // over from an earlier read.
            Tlvs.Clear();
            // The TLVs take every byte left in the stream, so the stream must end exactly where
            // this structure ends. Its Position and Length must also be readable, which standard
            // .NET streams support only when they are seekable; otherwise these properties throw
            // NotSupportedException.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                LegacyOnuInfoTlv nextTlv = LegacyOnuInfoTlv.StaticUnpack(reader);
                Tlvs.Add(nextTlv);
            }
        }
        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable implementation returns the same deep copy as the typed Clone, as
        /// an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Exposes LegacyLinkInformationBase to the message framework under the ONU management
    /// category, with one field descriptor per packed part.
    /// </summary>
    sealed class LegacyLinkInformationBaseDescriptor : StructureDescriptor<LegacyLinkInformationBase>
    {
        public override string ShortName
        {
            get { return "LegacyLinkInformationBase"; }
        }
        public override string LongName
        {
            get { return "Legacy Link Information Base"; }
        }
        public override string Description
        {
            get { return "ONU/Link information base structure"; }
        }
        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            // Returns null because the structure carries no length field of its own. Its size
            // comes from its contents when writing and from the end of the stream when reading.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in the same order that Pack writes and Unpack reads them.
            return new IFieldDescriptor[]{
                new VendorOuiFieldDescriptor(),
                new ProductCodeFieldDescriptor(),
                new ProductVersionFieldDescriptor(),
                new LlidFieldDescriptor(),
                new RttFieldDescriptor(),
                new TekExtensionsFieldDescriptor(),
                new TlvsFieldDescriptor()};
        }

        /// <summary>
        /// Reads and writes VendorOui on a parent object. Because LegacyLinkInformationBase is
        /// sealed, the IsAssignableFrom test passes only for that exact type; any other non-null
        /// parent raises ArgumentException.
        /// </summary>
        private class VendorOuiFieldDescriptor : FieldDescriptor<Oui>
        {
            public override string ShortName
            {
                get { return "VendorOui"; }
            }
            public override string LongName
            {
                get { return "Vendor OUI"; }
            }
            public override string Description
            {
                get { return "The IEEE OUI of the manufacture of the ONU (as retrieved from ONU personality)"; }
            }
            public override Oui GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).VendorOui;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// The value is assigned through the VendorOui property, so a null value raises
            /// ArgumentNullException from that setter.
            /// </summary>
            public override void SetValue(object parent, Oui value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).VendorOui = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets and sets ProductCode on a LegacyLinkInformationBase parent, with the same parent
        /// checks as the other field descriptors.
        /// </summary>
        private class ProductCodeFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "ProductCode"; }
            }
            public override string LongName
            {
                get { return "Product Code"; }
            }
            public override string Description
            {
                get { return "The product code of the ONU (as retrieved from ONU personality)"; }
            }
            /// <summary>
            /// Hexadecimal affects only how the value is displayed, not the two bytes that Pack
            /// writes.
            /// </summary>
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).ProductCode;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).ProductCode = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets and sets ProductVersion on a LegacyLinkInformationBase parent, displayed in
        /// hexadecimal.
        /// </summary>
        private class ProductVersionFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "ProductVersion"; }
            }
            public override string LongName
            {
                get { return "Product Version"; }
            }
            public override string Description
            {
                get { return "The product version of the ONU (as retrieved from ONU personality)"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).ProductVersion;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).ProductVersion = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets and sets Llid on a LegacyLinkInformationBase parent, displayed in hexadecimal like
        /// ProductCode and ProductVersion.
        /// </summary>
        private class LlidFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "Llid"; }
            }
            public override string LongName
            {
                get { return "LLID"; }
            }
            public override string Description
            {
                get { return "The currently assigned LLID"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hexadecimal; }
            }
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).Llid;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).Llid = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets and sets Rtt on a LegacyLinkInformationBase parent. No DisplayMode override is
        /// given, so the base FieldDescriptor setting applies.
        /// </summary>
        private class RttFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "Rtt"; }
            }
            public override string LongName
            {
                get { return "Rtt"; }
            }
            public override string Description
            {
                get { return "The current round trip time (range value)"; }
            }
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).Rtt;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).Rtt = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets and sets the extension object. Any LegacyOnuInfoExtension subclass can be assigned,
        /// and no check is made that its directive matches its type.
        /// </summary>
        private class TekExtensionsFieldDescriptor : FieldDescriptor<LegacyOnuInfoExtension>
        {
            public override string ShortName
            {
                get { return "TekExtensions"; }
            }
            public override string LongName
            {
                get { return "Tek Extensions"; }
            }
            public override string Description
            {
                get { return "The supported vendor-specific extensions"; }
            }
            public override LegacyOnuInfoExtension GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).TekExtensions;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// The value passes through the TekExtensions setter, so null raises
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, LegacyOnuInfoExtension value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).TekExtensions = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets and sets the TLV list on a LegacyLinkInformationBase parent.
        /// </summary>
        private class TlvsFieldDescriptor : FieldDescriptor<BoundedList<LegacyOnuInfoTlv>>
        {
            public override string ShortName
            {
                get { return "Tlvs"; }
            }
            public override string LongName
            {
                get { return "Tlvs"; }
            }
            public override string Description
            {
                get { return "Extra information TLVs"; }
            }
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<LegacyOnuInfoTlv>(null,
                        null, null, null);
            }
            public override BoundedList<LegacyOnuInfoTlv> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyLinkInformationBase)parent).Tlvs;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// The value passes through the Tlvs setter, so a list that is null or has different
            /// minimum or maximum bounds raises an exception.
            /// </summary>
            public override void SetValue(object parent, BoundedList<LegacyOnuInfoTlv> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(LegacyLinkInformationBase).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyLinkInformationBase)parent).Tlvs = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
    #endregion
    #region LegacyOnuInfoExtensions
    /// <summary>
    /// Base class for ONU information vendor-specific extensions
    /// </summary>
    public abstract class LegacyOnuInfoExtension : PackableBase, ICustomType, ICloneable, IEquatable<LegacyOnuInfoExtension>
    {
        /// <summary>
        /// The two-byte directive, which is both the first packed field and the value StaticUnpack
        /// uses to choose the subclass.
        /// </summary>
        private LegacyOnuInfoExtensions extensions;

        /// <summary>
        /// Constructs a new legacy ONU information extension
        /// </summary>
        public LegacyOnuInfoExtension()
        {
            // Starts at 0. StaticUnpack maps 0, like every value other than Ixnedex, to the
            // unknown subclass.
            extensions = 0;
        }

        /// <summary>
        /// Extension directive
        /// </summary>
        public virtual LegacyOnuInfoExtensions Extensions
        {
            get { return extensions; }
            set { extensions = value; }
        }

        /// <summary>
        ///     Tests if the specified object is equal to this instance.
        /// </summary>
        ///
        /// <param name="other">
        ///     A reference to the legacy ONU information extension to compare to this
        ///     instance.
        /// </param>
        ///
        /// <returns>
        ///     Returns true if <paramref name="other"/> is a legacy ONU information extension equal to this instance.
        /// </returns>
        public virtual bool Equals(LegacyOnuInfoExtension other)
        {
            // Reference null check; no == operator is declared on this class.
            if (other == null)
            {
                return false;
            }
            // At this level only the directive is compared, so two instances with the same
            // directive are equal here unless a subclass override compares more.
            return Extensions.Equals(other.Extensions);
        }

        /// <summary>
        /// Writes this structure through the given writer.
        /// </summary>
        /// <param name="writer">
        /// The variable-endianed writer through which this structure is to be serialized  
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes only the directive, cast to ushort, so it takes exactly the two bytes that
            // GetCommonByteLength counts.
            writer.Write((ushort)Extensions);
        }

        /// <summary>
        /// Reads a serialized instance of this structure from the given reader
        /// </summary>
        /// <param name="reader">
        /// The variable-endian reader through which a serialized instance of this structure is being read
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // The directive is read first and the subclass fields second, matching the order in
            // which the directive is written first.
            UnpackCommonFields(reader);
            UnpackClassifiedFields(reader);
        }
        /// <summary>
        /// Reads the fields of individual subclasses from the given reader
        /// </summary>
        /// <param name="reader">
        /// The variable-endian reader through which a serialized instance of this structure is being read
        /// </param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Reads the fields that are found in every instance of this class
        /// </summary>
        /// <param name="reader">
        /// The variable-endian reader through which a serialized instance of this structure is being read
        /// </param>     
        protected void UnpackCommonFields(BinaryReader reader)
        {
            // Any ushort is accepted and cast to the enum, including values that have no named
            // entry. The cast does no validation.
            Extensions = (LegacyOnuInfoExtensions)reader.ReadUInt16();
        }

        /// <summary>
        /// Creates and unpacks an instance of a subclass of legacy ONU information extension
        /// </summary>
        /// <param name="reader">
        /// The variable-endian reader; the next byte available is taken to be the extension directive
        /// </param>
        /// <returns>
        /// An instance of the appropriate legacy ONU information extension subclass
        /// </returns>
        public static LegacyOnuInfoExtension StaticUnpack(BinaryReader reader)
        {
            LegacyOnuInfoExtensions type = 0;
            // The directive is read exactly once here. The code then calls UnpackClassifiedFields,
            // not Unpack, because Unpack would read a second directive and shift every later field
            // by two bytes.
            type = (LegacyOnuInfoExtensions)reader.ReadUInt16();
            // Only the Ixnedex directive has its own subclass. Every other value, including 0,
            // falls back to the unknown subclass and keeps the raw directive, so it is written
            // back unchanged.
            if (type == LegacyOnuInfoExtensions.Ixnedex)
            {
                LegacyOnuInfoExtensionIxnedex result = new LegacyOnuInfoExtensionIxnedex();
                // The directive just read is stored on the new object before its own fields are
                // read, so Pack writes back the same value.
                result.Extensions = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            else
            {
                // Any directive that is not Ixnedex lands here, and its raw value is kept in
                // Extensions.
                OnuInfoExtensionUnknown result = new OnuInfoExtensionUnknown();
                result.Extensions = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }
        }

        /// <summary>
        /// Gets the data length for the fields that are present in any instance of this structure
        /// </summary>
        /// <returns>
        /// The data length necessary for the fields that are present any instance of this structure
        /// </returns>
        protected int GetCommonByteLength()
        {
            int result = 0;

            // The two bytes of the ushort directive.
            result += 2;

            return result;
        }

        /// <summary>
        /// Gets the data length for a serialized instance of this structure
        /// </summary>
        /// <returns>
        /// The data length necessary to serialize this instance
        /// </returns>
        public int GetByteLength()
        {
            // Common length plus subclass length. For example, a subclass that reports 6 specific
            // bytes gives 2 + 6 = 8.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Gets the data length for the fields that are uniquely present in a specific instance of this structure
        /// </summary>
        /// <returns>
        /// The data length necessary for the fields that are uniquely present in this instance
        /// </returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        ///     Creates a new legacy ONU information extension.
        /// </summary>
        public abstract object Clone();
    }
    /// <summary>
    /// Structure descriptor for legacy ONU info extension
    /// </summary>

    sealed class LegacyOnuInfoExtensionDescriptor : ClassifiedStructureDescriptor<LegacyOnuInfoExtension, LegacyOnuInfoExtensions>
    {
        /// <summary>
        /// Describes the extension as a classified structure: the Extensions directive is the
        /// classifier that selects which registered subclass applies.
        /// </summary>
        public override string ShortName
        {
            get { return "LegacyOnuInfoExtension"; }
        }
        public override string LongName
        {
            get { return "Legacy ONU Info Extension"; }
        }
        public override string Description
        {
            get { return "Base class for ONU information vendor-specific extensions"; }
        }
        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            // Returns null because the extension has no length field. Its size is the two-byte
            // directive plus whatever the chosen subclass holds.
            get { return null; }
        }
        public override FieldDescriptor<LegacyOnuInfoExtensions> ClassifierField
        {
            // A new descriptor is returned on each access. It is the same field that
            // GetCommonFields lists, so the classifier is also the only common field.
            get { return new ExtensionsFieldDescriptor(); }
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // The directive is the only field shared by every subclass. Subclass fields come from
            // the substructure types registered below.
            return new IFieldDescriptor[] { new ExtensionsFieldDescriptor() };
        }

        /// <summary>
        /// The unknown subclass is registered without a directive value and serves as the
        /// catch-all. Ixnedex is the only mapped value.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<LegacyOnuInfoExtensions>> GetSubStructures()
        {
            // This mapping agrees with StaticUnpack: Ixnedex selects the Ixnedex subclass, and
            // every other value falls to the unknown subclass.
            return new SubStructureDescriptor<LegacyOnuInfoExtensions>[]{
                new SubStructureDescriptor<LegacyOnuInfoExtensions>(typeof(OnuInfoExtensionUnknown)),
                new SubStructureDescriptor<LegacyOnuInfoExtensions>(typeof(LegacyOnuInfoExtensionIxnedex),
                    LegacyOnuInfoExtensions.Ixnedex)};
        }

        /// <summary>
        /// The type test uses the abstract base type, so an instance of any subclass is accepted as
        /// parent.
        /// </summary>
        private class ExtensionsFieldDescriptor : FieldDescriptor<LegacyOnuInfoExtensions>
        {
            public override string ShortName
            {
                get { return "Extensions"; }
            }
            public override string LongName
            {
                get { return "Extensions"; }
            }
            public override string Description
            {
                get { return "The directive that chooses which extensions to apply"; }
            }
            public override LegacyOnuInfoExtensions GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(LegacyOnuInfoExtension).IsAssignableFrom(parent.GetType()))
                {
                    return ((LegacyOnuInfoExtension)parent).Extensions;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Setting the directive does not change the object's subclass. Pack then writes the
            /// new value, and a later StaticUnpack of those bytes chooses the subclass from that
            /// value.
            /// </summary>
            public override void SetValue(object parent, LegacyOnuInfoExtensions value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(LegacyOnuInfoExtension).IsAssignableFrom(parent.GetType()))
                {
                    ((LegacyOnuInfoExtension)parent).Extensions = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
    /// <summary>
    /// Enum descriptor for legacy ONU info extensions
    /// </summary>
    sealed class LegacyOnuInfoExtensionsDescriptor : EnumDescriptor<LegacyOnuInfoExtensions, ushort>
    {
        /// <summary>
        /// Describes the ushort-backed directive enum, which matches the two-byte value that Pack
        /// writes and StaticUnpack reads.
        /// </summary>
        public override string ShortName
        {
            get { return "LegacyOnuInfoExtensions"; }
        }
        public override string LongName
        {
            get { return "Legacy ONU Info Extensions"; }
        }
        public override string Description
        {
            get { return "Types of extensions supported for legacy ONU info"; }
        }
        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }
        public override bool Flags
        {
            get { return false; }
        }
        /// <summary>
        /// Only Ixnedex is listed. Flags is false, so the directive is one value, not a bit set,
        /// and other values show as unnamed.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // The entry value is cast to ushort so it matches the UInt16 that is packed and
            // unpacked for the directive.
            return new EnumEntryDescriptor<ushort>[]{
                new EnumEntryDescriptor<ushort>("Ixnedex", "Ixnedex", "Ixnedex extensions supported",
                    (ushort)LegacyOnuInfoExtensions.Ixnedex)
                };
        }
    }

    #endregion
}
