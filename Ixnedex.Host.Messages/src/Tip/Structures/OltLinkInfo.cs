/*
 * Represents the link details an OLT reports for an ONU and converts them to and from a
 * length-prefixed binary record. Pack writes a 2-byte Length, then six fixed fields, then each
 * optional field whose Has flag is set. Unpack reads the prefix and confines further reads to that
 * many bytes. It then decides each optional field's presence from how many bytes are left, and
 * keeps any trailing bytes as unparsed. Length and GetByteLength add up the same widths as Pack,
 * so all three must change together. OltLinkInfoDescriptor and the per-field descriptor classes
 * expose each property, its hexadecimal display or optional status, and the read-only Length to
 * the message framework.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.IO;
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    ///   Information the OLT reports about the ONU when it registers
    /// </summary>
    public class OltLinkInfo : PackableNotifyBase, ICustomType, IEquatable<OltLinkInfo>
    {
        private Oui vendorOui;
        private UInt16 productCode;
        private UInt16 productVersion;
        private UInt16 llid;
        private UInt16 rtt;
        private Byte downstreamEponPort;
        private OnuVendorTypes vendorType;
        /// <summary>
        /// All five Has flags start true, so a new instance packs and counts every optional field
        /// until a flag is cleared or Unpack finds too few bytes.
        /// </summary>
        private bool hasVendorType = true;
        private OnuReportingFormats reportingFormats;
        private bool hasReportingFormats = true;
        private Byte pendingGrantsLimit;
        private bool hasPendingGrantsLimit = true;
        private EponSpeeds upstreamSpeeds;
        private bool hasUpstreamSpeeds = true;
        private Byte upstreamEponPort;
        private bool hasUpstreamEponPort = true;

        /// <summary>
        /// Holds the bytes left in the record after the last known field. It starts empty and is
        /// replaced only by Unpack, and both Length and GetByteLength include its count.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[0]);

        /// <summary>
        ///   Initializes a new instance of the <see cref="OltLinkInfo"/> class.
        /// </summary>
        public OltLinkInfo()
        {
            // vendorOui starts as a fresh Oui rather than null, because Pack, Equals, Clone and
            // Unpack call into it, and Unpack fills it in place.
            this.vendorOui = new Oui();
            this.productCode = 0;
            this.productVersion = 0;
            this.llid = 0;
            this.rtt = 0;
            this.downstreamEponPort = 0;
            this.vendorType = OnuVendorTypes.None;
            this.reportingFormats = OnuReportingFormats.None;
            this.pendingGrantsLimit = 0;
            this.upstreamSpeeds = EponSpeeds.None;
            this.upstreamEponPort = 0;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="OltLinkInfo"/> class.
        /// </summary>
        /// <param name="vendorOui">
        ///   The IEEE OUI of the manufacturer of the ONU (as retrieved from ONU personality)
        /// </param>
        /// <param name="productCode">
        ///   The product code of the ONU (as retrieved from ONU personality)
        /// </param>
        /// <param name="productVersion">
        ///   The product version of the ONU (as retrieved from ONU personality)
        /// </param>
        /// <param name="llid">
        ///   The currently assigned LLID
        /// </param>
        /// <param name="rtt">
        ///   The current round trip time (range value)
        /// </param>
        /// <param name="downstreamEponPort">
        ///   Which EPON port the ONU is registered on (downstream)
        /// </param>
        /// <param name="vendorType">
        ///   ONU vendor type
        /// </param>
        /// <param name="reportingFormats">
        ///   Reporting format flags
        /// </param>
        /// <param name="pendingGrantsLimit">
        ///   Pending grants limit
        /// </param>
        /// <param name="upstreamSpeeds">
        ///   Upstream speeds the ONU is capable of
        /// </param>
        /// <param name="upstreamEponPort">
        ///   Which EPON port the ONU is registered on (upstream)
        /// </param>
        public OltLinkInfo(Oui vendorOui, UInt16 productCode, UInt16 productVersion, UInt16 llid, UInt16 rtt, Byte downstreamEponPort, OnuVendorTypes vendorType, OnuReportingFormats reportingFormats, Byte pendingGrantsLimit, EponSpeeds upstreamSpeeds, Byte upstreamEponPort)
            : this()
        {
            // Going through the setters means a null vendorOui throws ArgumentNullException. The
            // Has flags stay true from their field initializers, so every optional value passed
            // here is packed.
            VendorOui = vendorOui;
            ProductCode = productCode;
            ProductVersion = productVersion;
            Llid = llid;
            Rtt = rtt;
            DownstreamEponPort = downstreamEponPort;
            VendorType = vendorType;
            ReportingFormats = reportingFormats;
            PendingGrantsLimit = pendingGrantsLimit;
            UpstreamSpeeds = upstreamSpeeds;
            UpstreamEponPort = upstreamEponPort;
        }

        /// <summary>
        ///   The IEEE OUI of the manufacturer of the ONU (as retrieved from ONU personality)
        /// </summary>
        public Oui VendorOui
        {
            get
            {
                return this.vendorOui;
            }

            set
            {
                // Unlike the other setters, this one checks reference identity, so assigning an
                // equal but distinct Oui still replaces the stored object and raises
                // PropertyChanged.
                if (ReferenceEquals(value, VendorOui))
                {
                    return;
                }

                if (null == value)
                {
                    throw new ArgumentNullException();
                }

                this.vendorOui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorOui"));
            }
        }

        /// <summary>
        ///   The product code of the ONU (as retrieved from ONU personality)
        /// </summary>
        public UInt16 ProductCode
        {
            get
            {
                return this.productCode;
            }

            set
            {
                // Skips unchanged values, so PropertyChanged is raised only on a real change;
                // every value setter below follows the same pattern.
                if (value == ProductCode)
                {
                    return;
                }

                this.productCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductCode"));
            }
        }

        /// <summary>
        ///   The product version of the ONU (as retrieved from ONU personality)
        /// </summary>
        public UInt16 ProductVersion
        {
            get
            {
                return this.productVersion;
            }

            set
            {
                if (value == ProductVersion)
                {
                    return;
                }

                this.productVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductVersion"));
            }
        }

        /// <summary>
        ///   The currently assigned LLID
        /// </summary>
        public UInt16 Llid
        {
            get
            {
                return this.llid;
            }

            set
            {
                if (value == Llid)
                {
                    return;
                }

                this.llid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Llid"));
            }
        }

        /// <summary>
        ///   The current round trip time (range value)
        /// </summary>
        public UInt16 Rtt
        {
            get
            {
                return this.rtt;
            }

            set
            {
                if (value == Rtt)
                {
                    return;
                }

                this.rtt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rtt"));
            }
        }

        /// <summary>
        ///   Which EPON port the ONU is registered on (downstream)
        /// </summary>
        public Byte DownstreamEponPort
        {
            get
            {
                return this.downstreamEponPort;
            }

            set
            {
                if (value == DownstreamEponPort)
                {
                    return;
                }

                this.downstreamEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamEponPort"));
            }
        }

        /// <summary>
        ///   ONU vendor type
        /// </summary>
        public OnuVendorTypes VendorType
        {
            get
            {
                return this.vendorType;
            }

            set
            {
                if (value == VendorType)
                {
                    return;
                }

                this.vendorType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorType"));
            }
        }

        /// <summary>
        /// The Has flags are plain switches: setting one raises no PropertyChanged and leaves the
        /// paired value untouched, but it decides whether Pack writes the value and whether Length
        /// counts it.
        /// </summary>
        public bool HasVendorType
        {
            get
            {
                return hasVendorType;
            }
            set
            {
                hasVendorType = value;
            }
        }

        /// <summary>
        ///   Reporting format flags
        /// </summary>
        public OnuReportingFormats ReportingFormats
        {
            get
            {
                return this.reportingFormats;
            }

            set
            {
                if (value == ReportingFormats)
                {
                    return;
                }

                this.reportingFormats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportingFormats"));
            }
        }

        public bool HasReportingFormats
        {
            get
            {
                return hasReportingFormats;
            }
            set
            {
                hasReportingFormats = value;
            }
        }

        /// <summary>
        ///   Pending grants limit
        /// </summary>
        public Byte PendingGrantsLimit
        {
            get
            {
                return this.pendingGrantsLimit;
            }

            set
            {
                if (value == PendingGrantsLimit)
                {
                    return;
                }

                this.pendingGrantsLimit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PendingGrantsLimit"));
            }
        }

        public bool HasPendingGrantsLimit
        {
            get
            {
                return hasPendingGrantsLimit;
            }
            set
            {
                hasPendingGrantsLimit = value;
            }
        }

        /// <summary>
        ///   Upstream speeds the ONU is capable of
        /// </summary>
        public EponSpeeds UpstreamSpeeds
        {
            get
            {
                return this.upstreamSpeeds;
            }

            set
            {
                if (value == UpstreamSpeeds)
                {
                    return;
                }

                this.upstreamSpeeds = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamSpeeds"));
            }
        }

        public bool HasUpstreamSpeeds
        {
            get
            {
                return hasUpstreamSpeeds;
            }
            set
            {
                hasUpstreamSpeeds = value;
            }
        }

        /// <summary>
        ///   Which EPON port the ONU is registered on (upstream)
        /// </summary>
        public Byte UpstreamEponPort
        {
            get
            {
                return this.upstreamEponPort;
            }

            set
            {
                if (value == UpstreamEponPort)
                {
                    return;
                }

                this.upstreamEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamEponPort"));
            }
        }

        public bool HasUpstreamEponPort
        {
            get
            {
                return hasUpstreamEponPort;
            }
            set
            {
                hasUpstreamEponPort = value;
            }
        }

        /// <summary>
        ///   Length of OLT specific ONU info
        /// </summary>
        public UInt16 Length
        {
            // Counts the bytes that follow the 2-byte prefix: 12 for the fixed fields, plus 2 for
            // VendorType, 1 for each other optional field that is present, and the number of
            // unparsed bytes. With every optional field present and nothing unparsed this gives 12
            // + 6 = 18; with none present it gives 12.
            get
            {
                int length = unparsedBytes.Count;
                length += 3; //'VendorOui'.Length;
                length += 2; //'ProductCode'.Length;
                length += 2; //'ProductVersion'.Length;
                length += 2; //'Llid'.Length;
                length += 2; //'Rtt'.Length;
                length += 1; //'DownstreamEponPort'.Length;
                if (HasVendorType)
                    length += 2; //VendorType
                if (HasReportingFormats)
                    length += 1; //'ReportingFormats'.Length;
                if (HasPendingGrantsLimit)
                    length += 1; //'PendingGrantsLimit'.Length;
                if (HasUpstreamSpeeds)
                    length += 1; //'UpstreamSpeeds'.Length;
                if (HasUpstreamEponPort)
                    length += 1; //'UpstreamEponPort'.Length;
                // The sum is cast to UInt16, the width of the prefix that Pack writes.
                return (UInt16)length;
            }
        }

        /// <summary>
        /// Returns the read-only collection stored by Unpack, so callers cannot change it;
        /// OltLinkInfoLengthFieldInfo reads it through this method.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Compares every value and every Has flag, including values whose flag is false. The
        /// unparsed bytes are not compared, so two records that differ only in trailing bytes are
        /// equal.
        /// </summary>
        public bool Equals(OltLinkInfo other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            return
                VendorOui.Equals(other.VendorOui) &&
                ProductCode.Equals(other.ProductCode) &&
                ProductVersion.Equals(other.ProductVersion) &&
                Llid.Equals(other.Llid) &&
                Rtt.Equals(other.Rtt) &&
                DownstreamEponPort.Equals(other.DownstreamEponPort) &&
                VendorType.Equals(other.VendorType) &&
                HasVendorType.Equals(other.HasVendorType) &&
                ReportingFormats.Equals(other.ReportingFormats) &&
                HasReportingFormats.Equals(other.HasReportingFormats) &&
                PendingGrantsLimit.Equals(other.PendingGrantsLimit) &&
                HasPendingGrantsLimit.Equals(other.HasPendingGrantsLimit) &&
                UpstreamSpeeds.Equals(other.UpstreamSpeeds) &&
                HasUpstreamSpeeds.Equals(other.HasUpstreamSpeeds) &&
                UpstreamEponPort.Equals(other.UpstreamEponPort) &&
                HasUpstreamEponPort.Equals(other.HasUpstreamEponPort);
        }

        /// <summary>
        /// Writes Length first, then the fields in the order Unpack reads them, little-endian as
        /// BinaryWriter does. VendorType is cast to UInt16 and the other enums to Byte, so only
        /// that many low bits of each enum value go on the wire.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Length);
            VendorOui.Pack(writer);
            writer.Write(ProductCode);
            writer.Write(ProductVersion);
            writer.Write(Llid);
            writer.Write(Rtt);
            writer.Write(DownstreamEponPort);
            // Unpack infers presence from the bytes left, so a packed record reads back with the
            // same flags only if every absent optional field comes after every present one. For
            // example, clearing only HasVendorType leaves 4 trailing bytes, and Unpack would read
            // the first two of them as VendorType.
            if (HasVendorType)
                writer.Write((UInt16)VendorType);
            if (HasReportingFormats)
                writer.Write((Byte)ReportingFormats);
            if (HasPendingGrantsLimit)
                writer.Write(PendingGrantsLimit);
            if (HasUpstreamSpeeds)
                writer.Write((Byte)UpstreamSpeeds);
            if (HasUpstreamEponPort)
                writer.Write(UpstreamEponPort);
        }

        /// <summary>
        /// Copies every value and Has flag and gives the copy its own Oui via Clone. The unparsed
        /// bytes are not copied, so the clone starts with none and its Length leaves out that
        /// count.
        /// </summary>
        public OltLinkInfo Clone()
        {
            OltLinkInfo val = new OltLinkInfo();
            val.VendorOui = VendorOui.Clone();
            val.ProductCode = ProductCode;
            val.ProductVersion = ProductVersion;
            val.Llid = Llid;
            val.Rtt = Rtt;
            val.DownstreamEponPort = DownstreamEponPort;
            val.VendorType = VendorType;
            val.HasVendorType = HasVendorType;
            val.ReportingFormats = ReportingFormats;
            val.HasReportingFormats = HasReportingFormats;
            val.PendingGrantsLimit = PendingGrantsLimit;
            val.HasPendingGrantsLimit = HasPendingGrantsLimit;
            val.UpstreamSpeeds = UpstreamSpeeds;
            val.HasUpstreamSpeeds = HasUpstreamSpeeds;
            val.UpstreamEponPort = UpstreamEponPort;
            val.HasUpstreamEponPort = HasUpstreamEponPort;
            return val;
        }

        /// <summary>
        /// Adds the 2-byte prefix to everything Length counts, so the result equals Length + 2
        /// while the sum fits in a UInt16. That is 20 with every optional field present and nothing
        /// unparsed, or 14 with no optional fields.
        /// </summary>
        public int GetByteLength()
        {
            int val = 0;
            val += unparsedBytes.Count;
            val += 2; //Length
            val += 3; //'VendorOui'.Length;
            val += 2; //'ProductCode'.Length;
            val += 2; //'ProductVersion'.Length;
            val += 2; //'Llid'.Length;
            val += 2; //'Rtt'.Length;
            val += 1; //'DownstreamEponPort'.Length;
            if (HasVendorType)
                val += 2; //VendorType
            if (HasReportingFormats)
                val += 1; //'ReportingFormats'.Length;
            if (HasPendingGrantsLimit)
                val += 1; //'PendingGrantsLimit'.Length;
            if (HasUpstreamSpeeds)
                val += 1; //'UpstreamSpeeds'.Length;
            if (HasUpstreamEponPort)
                val += 1; //'UpstreamEponPort'.Length;
            return val;
        }

        public override void Unpack(BinaryReader reader)
        {
            UInt16 length = 0;
            try
            {
                // The prefix gives how many bytes belong to this record. A failure to read it, or
                // to build the confined reader below, is reported as a Length failure.
                length = reader.ReadUInt16();
                // Replaces the reader with a new one of the same runtime type, built around a
                // ConstrainedStream over the original stream and length, so the reader type needs
                // a public constructor taking one stream. The remaining-byte checks below read
                // Length and Position from this wrapper, not from the outer stream.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Object[] { new ConstrainedStream(reader.BaseStream, length) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }

            try
            {
                // Only MessageUnpackException is caught here, and its FailurePath is passed on so
                // the error names VendorOui plus the inner path. Any other exception from the Oui
                // passes through unwrapped.
                VendorOui.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("VendorOui", e.FailurePath);
            }
            try
            {
                // Each fixed field sits in its own try block, so a short or failed read reports
                // that field's name, and earlier fields keep the values already set.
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
                DownstreamEponPort = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownstreamEponPort");
            }
            try
            {
                // Presence depends on what is left in the confined region, and VendorType needs 2
                // bytes. With 1 byte left the flag becomes false and that byte is read as
                // ReportingFormats below. The backing field is assigned directly, and an absent
                // value keeps its previous contents.
                hasVendorType = reader.BaseStream.Length - reader.BaseStream.Position >= 2;
                if (HasVendorType)
                    VendorType = (OnuVendorTypes)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorType");
            }
            try
            {
                // Each later optional field needs one byte, and once the region is exhausted every
                // remaining flag becomes false. For example, 3 bytes left after DownstreamEponPort
                // supply VendorType and ReportingFormats and clear the last three flags.
                hasReportingFormats = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasReportingFormats)
                    ReportingFormats = (OnuReportingFormats)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReportingFormats");
            }
            try
            {
                hasPendingGrantsLimit = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasPendingGrantsLimit)
                    PendingGrantsLimit = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PendingGrantsLimit");
            }
            try
            {
                hasUpstreamSpeeds = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasUpstreamSpeeds)
                    UpstreamSpeeds = (EponSpeeds)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpstreamSpeeds");
            }
            try
            {
                hasUpstreamEponPort = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasUpstreamEponPort)
                    UpstreamEponPort = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpstreamEponPort");
            }
            // Whatever is left in the confined region after the known fields, possibly nothing, is
            // kept as unparsed bytes, and Length and GetByteLength then count it.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    ///   StructureDescriptor for OltLinkInfo
    /// </summary>
    class OltLinkInfoDescriptor : StructureDescriptor<OltLinkInfo>
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="OltLinkInfoDescriptor"/> class. 
        ///   Creates a new instance of the StructureDescriptor.
        /// </summary>
        public OltLinkInfoDescriptor()
            : base(
            "OltLinkInfo",
            "OLT Link Info",
            "Information the OLT reports about the ONU when it registers",
            Categories.OnuManagement,
            new OltLinkInfoLengthFieldInfo())
        {
        }

        /// <summary>
        /// Lists the Length field first and the rest in the order Pack writes them, with the five
        /// optional fields last, matching their descriptors' Optional options.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
			{
				new OltLinkInfo_LengthFieldDescriptor(),
				new OltLinkInfo_VendorOuiFieldDescriptor(),
				new OltLinkInfo_ProductCodeFieldDescriptor(),
				new OltLinkInfo_ProductVersionFieldDescriptor(),
				new OltLinkInfo_LlidFieldDescriptor(),
				new OltLinkInfo_RttFieldDescriptor(),
				new OltLinkInfo_DownstreamEponPortFieldDescriptor(),
				new OltLinkInfo_VendorTypeFieldDescriptor(),
				new OltLinkInfo_ReportingFormatsFieldDescriptor(),
				new OltLinkInfo_PendingGrantsLimitFieldDescriptor(),
				new OltLinkInfo_UpstreamSpeedsFieldDescriptor(),
				new OltLinkInfo_UpstreamEponPortFieldDescriptor()
			};
        }

        /// <summary>
        /// Describes the length prefix to the framework: which field holds it, an Add of 0, no
        /// options, and how to fetch a parent's unparsed bytes.
        /// </summary>
        private class OltLinkInfoLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // Builds a new Length descriptor on each read.
                get { return new OltLinkInfo_LengthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.None; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The parent is cast to OltLinkInfo, so an object of any other type throws
                // InvalidCastException.
                return ((OltLinkInfo)parent).GetUnparsedBytes();
            }
        }
    }

    /// <summary>
    /// Read-only descriptor for the 2-byte prefix: CanSetValue is false and there is no SetValue,
    /// and its value comes from the computed OltLinkInfo.Length.
    /// </summary>
    class OltLinkInfo_LengthFieldDescriptor : FieldDescriptor<UInt16, OltLinkInfo>
    {
        public OltLinkInfo_LengthFieldDescriptor()
            : base("Length", "Length", "Length of OLT specific ONU info")
        {
        }
        #region ReadOnly Members

        public override bool CanSetValue
        {
            get { return false; }
        }

        public override UInt16 GetValue(OltLinkInfo parent)
        {
            return parent.Length;
        }

        #endregion //ReadOnly Members
    }
    /// <summary>
    /// Exposes VendorOui; setting it goes through the property, so a null value throws
    /// ArgumentNullException.
    /// </summary>
    class OltLinkInfo_VendorOuiFieldDescriptor : FieldDescriptor<Oui, OltLinkInfo>
    {
        public OltLinkInfo_VendorOuiFieldDescriptor()
            : base("VendorOui", "Vendor OUI", "The IEEE OUI of the manufacturer of the ONU (as retrieved from ONU personality)")
        {
        }
        public override Oui GetValue(OltLinkInfo parent)
        {
            return parent.VendorOui;
        }

        public override void SetValue(OltLinkInfo parent, Oui value)
        {
            parent.VendorOui = value;
        }
    }
    class OltLinkInfo_ProductCodeFieldDescriptor : FieldDescriptor<UInt16, OltLinkInfo>
    {
        public OltLinkInfo_ProductCodeFieldDescriptor()
            : base("ProductCode", "Product Code", "The product code of the ONU (as retrieved from ONU personality)")
        {
        }
        #region Hexadecimal Members

        /// <summary>
        /// Shows ProductCode in hexadecimal; the ProductVersion and Llid descriptors do the same.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hexadecimal; }
        }

        #endregion //Hexadecimal Members
        public override UInt16 GetValue(OltLinkInfo parent)
        {
            return parent.ProductCode;
        }

        public override void SetValue(OltLinkInfo parent, UInt16 value)
        {
            parent.ProductCode = value;
        }
    }
    class OltLinkInfo_ProductVersionFieldDescriptor : FieldDescriptor<UInt16, OltLinkInfo>
    {
        public OltLinkInfo_ProductVersionFieldDescriptor()
            : base("ProductVersion", "Product Version", "The product version of the ONU (as retrieved from ONU personality)")
        {
        }
        #region Hexadecimal Members

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hexadecimal; }
        }

        #endregion //Hexadecimal Members
        public override UInt16 GetValue(OltLinkInfo parent)
        {
            return parent.ProductVersion;
        }

        public override void SetValue(OltLinkInfo parent, UInt16 value)
        {
            parent.ProductVersion = value;
        }
    }
    class OltLinkInfo_LlidFieldDescriptor : FieldDescriptor<UInt16, OltLinkInfo>
    {
        public OltLinkInfo_LlidFieldDescriptor()
            : base("Llid", "LLID", "The currently assigned LLID")
        {
        }
        #region Hexadecimal Members

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hexadecimal; }
        }

        #endregion //Hexadecimal Members
        public override UInt16 GetValue(OltLinkInfo parent)
        {
            return parent.Llid;
        }

        public override void SetValue(OltLinkInfo parent, UInt16 value)
        {
            parent.Llid = value;
        }
    }
    /// <summary>
    /// Rtt and DownstreamEponPort do not override DisplayMode or Options, unlike the hexadecimal
    /// and optional fields.
    /// </summary>
    class OltLinkInfo_RttFieldDescriptor : FieldDescriptor<UInt16, OltLinkInfo>
    {
        public OltLinkInfo_RttFieldDescriptor()
            : base("Rtt", "Rtt", "The current round trip time (range value)")
        {
        }
        public override UInt16 GetValue(OltLinkInfo parent)
        {
            return parent.Rtt;
        }

        public override void SetValue(OltLinkInfo parent, UInt16 value)
        {
            parent.Rtt = value;
        }
    }
    class OltLinkInfo_DownstreamEponPortFieldDescriptor : FieldDescriptor<Byte, OltLinkInfo>
    {
        public OltLinkInfo_DownstreamEponPortFieldDescriptor()
            : base("DownstreamEponPort", "Downstream EPON Port", "Which EPON port the ONU is registered on (downstream)")
        {
        }
        public override Byte GetValue(OltLinkInfo parent)
        {
            return parent.DownstreamEponPort;
        }

        public override void SetValue(OltLinkInfo parent, Byte value)
        {
            parent.DownstreamEponPort = value;
        }
    }
    class OltLinkInfo_VendorTypeFieldDescriptor : FieldDescriptor<OnuVendorTypes, OltLinkInfo>
    {
        public OltLinkInfo_VendorTypeFieldDescriptor()
            : base("VendorType", "Vendor Type", "ONU vendor type")
        {
        }
        #region Optional Members

        /// <summary>
        /// Marks VendorType optional. GetHasValue and SetHasValue below map to HasVendorType, which
        /// decides whether Pack writes the value and Length counts its 2 bytes.
        /// </summary>
        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        #endregion //Optional Members
        public override OnuVendorTypes GetValue(OltLinkInfo parent)
        {
            return parent.VendorType;
        }

        public override void SetValue(OltLinkInfo parent, OnuVendorTypes value)
        {
            parent.VendorType = value;
        }
        /// <summary>
        /// Reads the presence flag, which after Unpack shows whether at least 2 bytes remained at
        /// that point.
        /// </summary>
        public override Boolean GetHasValue(OltLinkInfo parent)
        {
            return parent.HasVendorType;
        }

        /// <summary>
        /// Sets only the flag, so the stored VendorType is left as it is and is packed again if the
        /// flag is set back to true.
        /// </summary>
        public override void SetHasValue(OltLinkInfo parent, Boolean hasValue)
        {
            parent.HasVendorType = hasValue;
        }
    }
    /// <summary>
    /// Same optional pattern as VendorType, tied to HasReportingFormats; this field takes 1 byte
    /// when present.
    /// </summary>
    class OltLinkInfo_ReportingFormatsFieldDescriptor : FieldDescriptor<OnuReportingFormats, OltLinkInfo>
    {
        public OltLinkInfo_ReportingFormatsFieldDescriptor()
            : base("ReportingFormats", "Reporting Formats", "Reporting format flags")
        {
        }
        #region Optional Members

        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        #endregion //Optional Members
        public override OnuReportingFormats GetValue(OltLinkInfo parent)
        {
            return parent.ReportingFormats;
        }

        public override void SetValue(OltLinkInfo parent, OnuReportingFormats value)
        {
            parent.ReportingFormats = value;
        }
        public override Boolean GetHasValue(OltLinkInfo parent)
        {
            return parent.HasReportingFormats;
        }

        public override void SetHasValue(OltLinkInfo parent, Boolean hasValue)
        {
            parent.HasReportingFormats = hasValue;
        }
    }
    /// <summary>
    /// Same optional pattern, tied to HasPendingGrantsLimit; this field takes 1 byte when present.
    /// </summary>
    class OltLinkInfo_PendingGrantsLimitFieldDescriptor : FieldDescriptor<Byte, OltLinkInfo>
    {
        public OltLinkInfo_PendingGrantsLimitFieldDescriptor()
            : base("PendingGrantsLimit", "Pending Grants Limit", "Pending grants limit")
        {
        }
        #region Optional Members

        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        #endregion //Optional Members
        public override Byte GetValue(OltLinkInfo parent)
        {
            return parent.PendingGrantsLimit;
        }

        public override void SetValue(OltLinkInfo parent, Byte value)
        {
            parent.PendingGrantsLimit = value;
        }
        public override Boolean GetHasValue(OltLinkInfo parent)
        {
            return parent.HasPendingGrantsLimit;
        }

        public override void SetHasValue(OltLinkInfo parent, Boolean hasValue)
        {
            parent.HasPendingGrantsLimit = hasValue;
        }
    }
    /// <summary>
    /// Same optional pattern, tied to HasUpstreamSpeeds; the enum is packed as 1 byte when present.
    /// </summary>
    class OltLinkInfo_UpstreamSpeedsFieldDescriptor : FieldDescriptor<EponSpeeds, OltLinkInfo>
    {
        public OltLinkInfo_UpstreamSpeedsFieldDescriptor()
            : base("UpstreamSpeeds", "Upstream Speeds", "Upstream speeds the ONU is capable of")
        {
        }
        #region Optional Members

        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        #endregion //Optional Members
        public override EponSpeeds GetValue(OltLinkInfo parent)
        {
            return parent.UpstreamSpeeds;
        }

        public override void SetValue(OltLinkInfo parent, EponSpeeds value)
        {
            parent.UpstreamSpeeds = value;
        }
        public override Boolean GetHasValue(OltLinkInfo parent)
        {
            return parent.HasUpstreamSpeeds;
        }

        public override void SetHasValue(OltLinkInfo parent, Boolean hasValue)
        {
            parent.HasUpstreamSpeeds = hasValue;
        }
    }
    /// <summary>
    /// Same optional pattern, tied to HasUpstreamEponPort. It is the last field in the record, so
    /// it is the first one dropped when Unpack runs short of bytes.
    /// </summary>
    class OltLinkInfo_UpstreamEponPortFieldDescriptor : FieldDescriptor<Byte, OltLinkInfo>
    {
        public OltLinkInfo_UpstreamEponPortFieldDescriptor()
            : base("UpstreamEponPort", "Upstream EPON Port", "Which EPON port the ONU is registered on (upstream)")
        {
        }
        #region Optional Members

        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        #endregion //Optional Members
        public override Byte GetValue(OltLinkInfo parent)
        {
            return parent.UpstreamEponPort;
        }

        public override void SetValue(OltLinkInfo parent, Byte value)
        {
            parent.UpstreamEponPort = value;
        }
        public override Boolean GetHasValue(OltLinkInfo parent)
        {
            return parent.HasUpstreamEponPort;
        }

        public override void SetHasValue(OltLinkInfo parent, Boolean hasValue)
        {
            parent.HasUpstreamEponPort = hasValue;
        }
    }
}
