/*
 * Holds the OLT information structure as a record that raises change notifications, and converts
 * it to and from its binary wire form. Pack, Unpack and GetByteLength all walk the same fields in
 * the same order: a six-byte MAC, a reserved word, a three-byte OUI, three 16-bit codes, a 64-byte
 * vendor block, two 16-bit chip identifiers, a 32-bit chip version, and then two optional
 * port-count bytes at the end. Two presence flags decide whether each trailing byte is written and
 * counted, and Unpack sets those flags from how many bytes remain in the stream. The descriptor
 * classes below list the same fields in the same order, with labels and options for the message
 * framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Each value setter raises a notification only when the value actually changes. The two Has
    /// flags are plain switches that raise no notification. The reference-typed members are kept
    /// non-null so that Pack, Equals and Clone can call into them directly.
    /// </summary>
    public class OltInfo : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltInfo>
    {
        MacAddress   oltEponMac;
        UInt16       reserved;
        Oui          vendorOui;
        UInt16       productCode;
        UInt16       productVersion;
        UInt16       firmwareVersion;
        /// <summary>
        /// This is a fixed-size block. The VendorInfo setter refuses any replacement list whose
        /// bounds differ from the current ones, and GetByteLength relies on that when it counts a
        /// flat 64 bytes.
        /// </summary>
        BoundedList<Byte> vendorInfo;
        UInt16       jedecId;
        UInt16       chipId;
        UInt32       chipVersion;
        /// <summary>
        /// When this is false, Pack omits the NumEponPorts byte and GetByteLength counts one byte
        /// less. Unpack overwrites the flag based on the remaining stream length.
        /// </summary>
        bool         hasNumEponPorts = true;
        Byte         numEponPorts;
        /// <summary>
        /// This works the same way as hasNumEponPorts, but for the NumNniPorts byte, which always
        /// follows the EPON byte on the wire.
        /// </summary>
        bool         hasNumNniPorts = true;
        Byte         numNniPorts;

        public OltInfo()
        {
            // The reference members start as fresh instances, so the setters' null refusals hold
            // from construction on.
            this.oltEponMac = new MacAddress();
            this.reserved = default(UInt16);
            this.vendorOui = new Oui();
            this.productCode = default(UInt16);
            this.productVersion = default(UInt16);
            this.firmwareVersion = default(UInt16);
            // Both bounds are 64, matching the 64 counted in GetByteLength and the ListFieldInfo
            // reported by the VendorInfo field descriptor.
            this.vendorInfo = new BoundedList<Byte>(64, 64);
            this.jedecId = default(UInt16);
            this.chipId = default(UInt16);
            this.chipVersion = default(UInt32);
            // Both port counts start at 1, the same value that the NumEponPorts field descriptor
            // reports as its default.
            this.numEponPorts = 1;
            this.numNniPorts = 1;
        }

        /// <summary>
        /// This chains to the parameterless constructor first, so the bounded vendor list exists
        /// before SetEntries copies the supplied bytes into it. Both Has flags stay true, so Pack
        /// writes both port counts.
        /// </summary>
        public OltInfo(MacAddress oltEponMac, UInt16 reserved, Oui vendorOui, UInt16 productCode, UInt16 productVersion, UInt16 firmwareVersion, IList<byte> vendorInfo, UInt16 jedecId, UInt16 chipId, UInt32 chipVersion, Byte numEponPorts, Byte numNniPorts) : this()
        {
            // Values are assigned through the properties, so the setters' null and bounds checks
            // and their change notifications apply to constructor arguments too.
            this.OltEponMac = oltEponMac;
            this.Reserved = reserved;
            this.VendorOui = vendorOui;
            this.ProductCode = productCode;
            this.ProductVersion = productVersion;
            this.FirmwareVersion = firmwareVersion;
            this.VendorInfo.SetEntries(vendorInfo);
            this.JedecId = jedecId;
            this.ChipId = chipId;
            this.ChipVersion = chipVersion;
            this.NumEponPorts = numEponPorts;
            this.NumNniPorts = numNniPorts;
        }

        public MacAddress OltEponMac
        {
            get { return oltEponMac; }
            set
            {
                if (value != this.OltEponMac)
                {
                    // A null MAC is refused because Pack, Equals, Clone and Unpack all call
                    // methods on this member without checking it first.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }

                    this.oltEponMac = value;
                    this.OnPropertyChanged("OltEponMac");
                }
            }
        }

        public UInt16 Reserved
        {
            get { return reserved; }
            set
            {
                if (value != this.Reserved)
                {
                    this.reserved = value;
                    this.OnPropertyChanged("Reserved");
                }
            }
        }

        public Oui VendorOui
        {
            get { return vendorOui; }
            set
            {
                if (value != this.VendorOui)
                {
                    // The OUI is refused when null for the same reason as the MAC: every
                    // serialisation path dereferences it.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }

                    this.vendorOui = value;
                    this.OnPropertyChanged("VendorOui");
                }
            }
        }

        public UInt16 ProductCode
        {
            get { return productCode; }
            set
            {
                if (value != this.ProductCode)
                {
                    this.productCode = value;
                    this.OnPropertyChanged("ProductCode");
                }
            }
        }

        public UInt16 ProductVersion
        {
            get { return productVersion; }
            set
            {
                if (value != this.ProductVersion)
                {
                    this.productVersion = value;
                    this.OnPropertyChanged("ProductVersion");
                }
            }
        }

        public UInt16 FirmwareVersion
        {
            get { return firmwareVersion; }
            set
            {
                if (value != this.FirmwareVersion)
                {
                    this.firmwareVersion = value;
                    this.OnPropertyChanged("FirmwareVersion");
                }
            }
        }

        public BoundedList<Byte> VendorInfo
        {
            get { return vendorInfo; }
            set
            {
                if (value != this.VendorInfo)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    else if (
                        value.MinimumEntries != vendorInfo.MinimumEntries ||
                        value.MaximumEntries != vendorInfo.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }

                    vendorInfo = value;
                    this.OnPropertyChanged("VendorInfo");
                }
            }
        }

        public UInt16 JedecId
        {
            get { return jedecId; }
            set
            {
                if (value != this.JedecId)
                {
                    this.jedecId = value;
                    this.OnPropertyChanged("JedecId");
                }
            }
        }

        public UInt16 ChipId
        {
            get { return chipId; }
            set
            {
                if (value != this.ChipId)
                {
                    this.chipId = value;
                    this.OnPropertyChanged("ChipId");
                }
            }
        }

        public UInt32 ChipVersion
        {
            get { return chipVersion; }
            set
            {
                if (value != this.ChipVersion)
                {
                    this.chipVersion = value;
                    this.OnPropertyChanged("ChipVersion");
                }
            }
        }

        public Byte NumEponPorts
        {
            get { return numEponPorts; }
            set
            {
                if (value != this.NumEponPorts)
                {
                    this.numEponPorts = value;
                    this.OnPropertyChanged("NumEponPorts");
                }
            }
        }

        /// <summary>
        /// Changing this flag raises no notification. It only decides whether Pack writes
        /// NumEponPorts and whether GetByteLength counts it; the stored count is left untouched.
        /// </summary>
        public bool  HasNumEponPorts
        {
            get { return hasNumEponPorts; }
            set
            {
                this.hasNumEponPorts = value;
            }
        }

        public Byte NumNniPorts
        {
            get { return numNniPorts; }
            set
            {
                if (value != this.NumNniPorts)
                {
                    this.numNniPorts = value;
                    this.OnPropertyChanged("NumNniPorts");
                }
            }
        }

        /// <summary>
        /// Clearing this drops the last byte from Pack and one byte from GetByteLength, while
        /// NumNniPorts keeps its value.
        /// </summary>
        public bool HasNumNniPorts
        {
            get { return hasNumNniPorts; }
            set
            {
                this.hasNumNniPorts = value;
            }
        }


        #region ICustomType Members

        /// <summary>
        /// Compares every value and both presence flags, so two instances with the same counts are
        /// unequal if only one of them omits a port count. Counts are still compared even when
        /// their flags are false. The vendor block is compared entry by entry through EntriesEqual.
        /// </summary>
        public bool Equals(OltInfo other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return (
                this.OltEponMac.Equals(other.OltEponMac) &&
                this.Reserved.Equals(other.Reserved) &&
                this.VendorOui.Equals(other.VendorOui) &&
                this.ProductCode.Equals(other.ProductCode) &&
                this.ProductVersion.Equals(other.ProductVersion) &&
                this.FirmwareVersion.Equals(other.FirmwareVersion) &&
                this.VendorInfo.EntriesEqual(other.VendorInfo) &&
                this.JedecId.Equals(other.JedecId) &&
                this.ChipId.Equals(other.ChipId) &&
                this.ChipVersion.Equals(other.ChipVersion) &&
                this.NumEponPorts.Equals(other.NumEponPorts) &&
                this.HasNumEponPorts == other.HasNumEponPorts &&
                this.NumNniPorts.Equals(other.NumNniPorts) &&
                this.HasNumNniPorts == other.HasNumNniPorts);
        }

        /// <summary>
        /// Writes the fields in the order Unpack reads them. BinaryWriter stores the 16-bit and
        /// 32-bit integers little-endian.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OltEponMac.Pack(writer); //6 bytes
            writer.Write(this.Reserved);
            this.VendorOui.Pack(writer);
            writer.Write(this.ProductCode);
            writer.Write(this.ProductVersion);
            writer.Write(this.FirmwareVersion);
            // Writes one byte per entry the list currently holds, with no length prefix, so the
            // reader has to know the block size in advance.
            for (int i = 0; i < this.VendorInfo.Count; i++)
            {
                writer.Write(this.VendorInfo[i]);
            }

            writer.Write(this.JedecId);
            writer.Write(this.ChipId);
            // ChipVersion is the only 32-bit field; its four bytes are part of the 89 fixed bytes.
            writer.Write(this.ChipVersion);

            // The optional bytes come last, which is what lets Unpack decide that they are present
            // purely from the bytes that remain.
            if (this.HasNumEponPorts)
            {
                writer.Write(this.NumEponPorts);
            }

            if (this.HasNumNniPorts)
            {
                writer.Write(this.NumNniPorts);
            }
        }

        /// <summary>
        /// Builds the copy through the property setters, calling Clone on the MAC, OUI and vendor
        /// list instead of sharing those instances. The cloned list must keep the same 64/64
        /// bounds, or the VendorInfo setter throws. Notifications raised during the initializer go
        /// to an object that has no subscribers yet.
        /// </summary>
        public OltInfo Clone()
        {
            return new OltInfo()
            {
                OltEponMac = this.OltEponMac.Clone(),
                Reserved = this.Reserved,
                VendorOui = this.VendorOui.Clone(),
                ProductCode = this.ProductCode,
                ProductVersion = this.ProductVersion,
                FirmwareVersion = this.FirmwareVersion,
                VendorInfo = this.VendorInfo.Clone(),
                JedecId = this.JedecId,
                ChipId = this.ChipId,
                ChipVersion = this.ChipVersion,
                NumEponPorts = this.NumEponPorts,
                HasNumEponPorts = this.HasNumEponPorts,
                NumNniPorts = this.NumNniPorts,
                HasNumNniPorts = this.HasNumNniPorts,
            };
        }

        object ICloneable.Clone()
        {
            // Lets ICloneable callers get the same copy, returned as object.
            return this.Clone();
        }


        //IHasByteLength Members
        public int GetByteLength()
        {
            // Adds the fixed sizes in Pack's order, 6+2+3+2+2+2+64+2+2+4 = 89, and then one byte
            // for each port count that is present. That gives 91 with both flags true, 90 with
            // only the EPON flag true, and 89 with both false.
            int length = 0;

            length += 6;
            length += 2;
            // Counts three bytes for whatever VendorOui.Pack writes.
            length += 3;
            length += 2;
            length += 2;
            length += 2;

            // Counted as a flat 64 rather than as VendorInfo.Count, relying on the list's fixed
            // bounds.
            length += 64;

            length += 2;
            length += 2;
            length += 4;

            if (HasNumEponPorts)
            {
                length++;
            }

            if (HasNumNniPorts)
            {
                length++;
            }

            return length;
        }

        //IPackable
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reads the fields in Pack's order into this existing instance and wraps each failure
            // in a MessageUnpackException named after the field. Fields read before a failure keep
            // their new values, and each successful assignment can raise a notification.
            try
            {
                // Unpacks into the MAC instance already held instead of creating a new one.
                this.OltEponMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltEponMac");
            }

            try
            {
                this.Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            try
            {
                this.VendorOui.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rethrows with this field's name added in front of the FailurePath carried by the
                // nested exception.
                throw new MessageUnpackException("VendorOui", ex.FailurePath);
            }

            try
            {
                this.ProductCode = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProductCode");
            }

            try
            {
                this.ProductVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProductVersion");
            }

            try
            {
                this.FirmwareVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FirmwareVersion");
            }

            try
            {
                // Overwrites the current entries in place and reads exactly Count bytes. The list
                // is not resized, so the block size comes from the list itself, not from the
                // stream.
                for (int i = 0; i < this.VendorInfo.Count; i++)
                {
                    this.VendorInfo[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorInfo");
            }

            try
            {
                this.JedecId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JedecId");
            }

            try
            {
                this.ChipId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ChipId");
            }

            try
            {
                this.ChipVersion = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ChipVersion");
            }

            try
            {
                // Presence is judged from the bytes left in the whole underlying stream. For
                // example, with exactly one byte left after ChipVersion, the EPON count is read,
                // and then the NNI check finds nothing left and clears hasNumNniPorts. Reading
                // Length and Position needs a seekable stream; if it is not seekable, the
                // resulting exception becomes an unpack failure for this field.
                this.hasNumEponPorts = ((reader.BaseStream.Length - reader.BaseStream.Position) >= 1);
                if (HasNumEponPorts)
                {
                    // When this byte is absent, NumEponPorts keeps whatever it held before, which
                    // is 1 on a fresh instance.
                    this.NumEponPorts = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumEponPorts");
            }

            try
            {
                // This check runs after the EPON byte has been consumed, so an NNI count is read
                // only when at least two bytes followed ChipVersion.
                this.hasNumNniPorts = ((reader.BaseStream.Length - reader.BaseStream.Position) >= 1);
                if (HasNumNniPorts)
                {
                    this.NumNniPorts = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumNniPorts");
            }
        }

        #endregion
    }


    #region Descriptor

    /// <summary>
    /// Registers the structure under the OLT management category and lists its field descriptors in
    /// wire order.
    /// </summary>
    internal class OltInfoDescriptor : StructureDescriptor<OltInfo>
    {
        public OltInfoDescriptor()
            : base("OltInfo", "OLT Info", "Structure which actually holds the OLT information", Categories.OltManagement, null)
        {
        }

        /// <summary>
        /// Each enumeration yields new descriptor instances, in the same order that Pack writes the
        /// fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new OltInfo_OltEponMacFieldDescriptor();
            yield return new OltInfo_ReservedFieldDescriptor();
            yield return new OltInfo_VendorOuiFieldDescriptor();
            yield return new OltInfo_ProductCodeFieldDescriptor();
            yield return new OltInfo_ProductVersionFieldDescriptor();
            yield return new OltInfo_FirmwareVersionFieldDescriptor();
            yield return new OltInfo_VendorInfoFieldDescriptor();
            yield return new OltInfo_JedecIdFieldDescriptor();
            yield return new OltInfo_ChipIdFieldDescriptor();
            yield return new OltInfo_ChipVersionFieldDescriptor();
            yield return new OltInfo_NumEponPortsFieldDescriptor();
            yield return new OltInfo_NumNniPortsFieldDescriptor();
        }
    }

    /// <summary>
    /// Each field descriptor pairs a name, a label and a description with a getter and a setter on
    /// OltInfo, so framework edits pass through the class's checking, notifying properties.
    /// </summary>
    internal class OltInfo_OltEponMacFieldDescriptor : FieldDescriptor<MacAddress, OltInfo>
    {
        public OltInfo_OltEponMacFieldDescriptor()
            : base("OltEponMac", "OLT EPON MAC", "The MAC address assigned to the OLT EPON port")
        {
        }

        public override MacAddress GetValue(OltInfo parent)
        {
            return parent.OltEponMac;
        }

        /// <summary>
        /// Goes through the OltEponMac setter, so assigning a null MAC here throws.
        /// </summary>
        public override void SetValue(OltInfo parent, MacAddress value)
        {
            parent.OltEponMac = value;
        }
    }

    internal class OltInfo_ReservedFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Not used in >=R2.0")
        {
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.Reserved = value;
        }
    }

    internal class OltInfo_VendorOuiFieldDescriptor : FieldDescriptor<Oui, OltInfo>
    {
        public OltInfo_VendorOuiFieldDescriptor()
            : base("VendorOui", "Vendor OUI", "The IEEE OUI of the manufacturer of the OLT (as retrieved from OLT personality)")
        {
        }

        public override Oui GetValue(OltInfo parent)
        {
            return parent.VendorOui;
        }

        public override void SetValue(OltInfo parent, Oui value)
        {
            parent.VendorOui = value;
        }
    }

    internal class OltInfo_ProductCodeFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_ProductCodeFieldDescriptor()
            : base("ProductCode", "Product Code", "The product code of the OLT (as retrieved from OLT personality)")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                // Asks the framework to show the product code in hexadecimal; the stored UInt16 is
                // unchanged.
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.ProductCode;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.ProductCode = value;
        }
    }

    internal class OltInfo_ProductVersionFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_ProductVersionFieldDescriptor()
            : base("ProductVersion", "Product Version", "The product version of the OLT (as retrieved from OLT personality)")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.ProductVersion;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.ProductVersion = value;
        }
    }

    internal class OltInfo_FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_FirmwareVersionFieldDescriptor()
            : base("FirmwareVersion", "Firmware Version", "The firmware version that the OLT is running")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.FirmwareVersion;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.FirmwareVersion = value;
        }
    }

    internal class OltInfo_VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<Byte>, OltInfo>
    {

        public OltInfo_VendorInfoFieldDescriptor()
            : base("VendorInfo", "Vendor Info", "Vendor defined personality region")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the same 64-entry minimum and maximum as the BoundedList built in OltInfo's
            // constructor, which are the bounds the VendorInfo setter insists on.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }

        public override BoundedList<Byte> GetValue(OltInfo parent)
        {
            return parent.VendorInfo;
        }

        /// <summary>
        /// Replacement goes through the setter, which throws for null or for a list whose bounds
        /// are not 64/64.
        /// </summary>
        public override void SetValue(OltInfo parent, BoundedList<Byte> value)
        {
            parent.VendorInfo = value;
        }

    }

    internal class OltInfo_JedecIdFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_JedecIdFieldDescriptor()
            : base("JedecId", "Jedec ID", "OLT chip JEDEC ID")
        {
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.JedecId;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.JedecId = value;
        }
    }

    internal class OltInfo_ChipIdFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_ChipIdFieldDescriptor()
            : base("ChipId", "Chip ID", "Ixnedex chip product ID")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.ChipId;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.ChipId = value;
        }
    }

    internal class OltInfo_ChipVersionFieldDescriptor : FieldDescriptor<UInt32, OltInfo>
    {
        public OltInfo_ChipVersionFieldDescriptor()
            : base("ChipVersion", "Chip Version", "Ixnedex chip product revision")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt32 GetValue(OltInfo parent)
        {
            return parent.ChipVersion;
        }

        public override void SetValue(OltInfo parent, UInt32 value)
        {
            parent.ChipVersion = value;
        }
    }

    /// <summary>
    /// Marks the EPON port count as optional with a default of 1. The has-value accessors map onto
    /// HasNumEponPorts, which controls whether the byte is packed and counted.
    /// </summary>
    internal class OltInfo_NumEponPortsFieldDescriptor : FieldDescriptor<Byte, OltInfo>
    {
        public OltInfo_NumEponPortsFieldDescriptor()
            : base("NumEponPorts", "Num EPON Ports", "Number of EPON ports on the OLT")
        {
        }

        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }

        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        public override byte DefaultValue
        {
            get
            {
                // This is the same value the OltInfo constructor assigns to numEponPorts.
                const byte defaultValue = 1;
                return defaultValue;
            }
        }

        public override Byte GetValue(OltInfo parent)
        {
            return parent.NumEponPorts;
        }

        public override void SetValue(OltInfo parent, Byte value)
        {
            parent.NumEponPorts = value;
        }

        /// <summary>
        /// Reports what Unpack detected or what a caller set, not whether NumEponPorts differs from
        /// its default.
        /// </summary>
        public override bool GetHasValue(OltInfo parent)
        {
            return parent.HasNumEponPorts;
        }

        /// <summary>
        /// Toggling this changes only the wire form; NumEponPorts itself is left as it is.
        /// </summary>
        public override void SetHasValue(OltInfo parent, bool hasValue)
        {
            parent.HasNumEponPorts = hasValue;
        }
    }
    #endregion
}
