/*
 * Holds the reply to a laser-information request as a flat record and converts it to and from a
 * binary stream. The record is made of enums, single bytes, two multi-byte numbers, a tagged
 * target label, a vendor OUI and eight fixed-bound byte lists. Pack writes every field in one
 * fixed order, Unpack reads them back in that same order into the existing object, and
 * GetByteLength adds up the same fields, so all three must change together. The constructor gives
 * each byte list its bounds, and each list setter refuses a list with other bounds, so the
 * expected list sizes stay stable. Equals compares every field, list contents included, and Clone
 * builds a copy through the same setters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to a GetLaserInformation command.
    /// </summary>
    public sealed class GetLaserInformationResponse : PackableBase, IMessageResponse, IEquatable<GetLaserInformationResponse>
    {
        #region Fields
        /// <summary>
        /// Label that leads the packed data. Pack and Unpack hand it to its own code, and
        /// GetByteLength asks it for its size instead of using a constant here. It starts as a
        /// TaggedLabelUnknown, so it is never null.
        /// </summary>
        private TaggedLabelBase target;
        /// <summary>
        /// Enum fields are stored as their own types but packed as raw numbers, so the cast width
        /// used in Pack decides how many bytes each one takes on the wire.
        /// </summary>
        private LaserInfoTransceiverType transceiverType;
        private LaserInfoExtTransceiverType extTransceiverType;
        private LaserInfoConnector connectorType;
        /// <summary>
        /// Packed as a full eight-byte value, the widest scalar in the layout.
        /// </summary>
        private LaserInfoCompatibility compatibility;
        private LaserInfoSerialEncoding encoding;
        private byte nominalSignallingRate;
        private LaserInfoRateIdentifier rateIdentifier;
        private byte linkLenSingleModeKM;
        private byte linkLenSingleMode100M;
        private byte linkLenOM2;
        private byte linkLenOM1;
        private byte linkLenCopper;
        private byte linkLenOM3;
        /// <summary>
        /// Bytes of the vendor name, built with 16 as both lower and upper bound. Pack and Unpack
        /// move exactly Count bytes, so its count decides how much of the stream this field takes.
        /// </summary>
        private BoundedList<byte> vendorName;
        /// <summary>
        /// Reserved bytes are kept and packed like any other field, so the fields after them land
        /// at the same offsets. Equals compares them too.
        /// </summary>
        private byte reserved1;
        /// <summary>
        /// The vendor OUI packs and unpacks itself, and its size comes from its own GetByteLength.
        /// </summary>
        private Oui vendorOui;
        private BoundedList<byte> vendorPartNumber;
        private BoundedList<byte> vendorRevision;
        /// <summary>
        /// Takes two bytes on the wire, which BinaryWriter writes little-endian.
        /// </summary>
        private ushort wavelength;
        private byte reserved2;
        private byte checkCodeBaseID;
        /// <summary>
        /// Flag value that is packed as two bytes.
        /// </summary>
        private LaserInfoOptions options;
        private byte upperBitRateMargin;
        private byte lowerBitRateMargin;
        private BoundedList<byte> vendorSerialNumber;
        private BoundedList<byte> vendorDateCode;
        private LaserInfoDiagMonitoringType diagMonitoringType;
        private LaserInfoEnhancedOptions enhancedOptions;
        private LaserInfoSff8472Compliance sff8472Compliance;
        private byte checkCodeExtID;
        /// <summary>
        /// Vendor-specific block with bounds of 32 and 32.
        /// </summary>
        private BoundedList<byte> vendorSpecific;
        /// <summary>
        /// The largest block, with bounds of 128 and 128, and the last field written.
        /// </summary>
        private BoundedList<byte> reservedSff8079;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new message.
        /// </summary>
        public GetLaserInformationResponse()
        {
            // Every reference field gets a non-null object here, and the setters' null checks
            // preserve that. The list bounds chosen below stay fixed for the object's lifetime,
            // because the list setters only accept lists with the same bounds.
            this.target = new TaggedLabelUnknown();
            this.transceiverType = LaserInfoTransceiverType.Unknown;
            this.extTransceiverType = LaserInfoExtTransceiverType.NotSpecified;
            this.connectorType = LaserInfoConnector.NotSpecified;
            this.compatibility = LaserInfoCompatibility.None;
            this.encoding = LaserInfoSerialEncoding.Unspecified;
            // Scalars start at zero or at the enum's none, unspecified or unknown member, so a new
            // message packs these defaults until they are set or overwritten by Unpack.
            this.nominalSignallingRate = 0;
            this.rateIdentifier = LaserInfoRateIdentifier.Unspecified;
            this.linkLenSingleModeKM = 0;
            this.linkLenSingleMode100M = 0;
            this.linkLenOM2 = 0;
            this.linkLenOM1 = 0;
            this.linkLenCopper = 0;
            this.linkLenOM3 = 0;
            // Minimum and maximum are equal, so the bound is exactly 16. The same pattern gives
            // 16, 4, 16, 8, 32 and 128 for the other lists.
            this.vendorName = new BoundedList<byte>(16, 16);
            this.reserved1 = 0;
            this.vendorOui = new Oui();
            this.vendorPartNumber = new BoundedList<byte>(16, 16);
            this.vendorRevision = new BoundedList<byte>(4, 4);
            this.wavelength = 0;
            this.reserved2 = 0;
            this.checkCodeBaseID = 0;
            this.options = LaserInfoOptions.None;
            this.upperBitRateMargin = 0;
            this.lowerBitRateMargin = 0;
            this.vendorSerialNumber = new BoundedList<byte>(16, 16);
            this.vendorDateCode = new BoundedList<byte>(8, 8);
            this.diagMonitoringType = LaserInfoDiagMonitoringType.None;
            this.enhancedOptions = LaserInfoEnhancedOptions.None;
            this.sff8472Compliance = LaserInfoSff8472Compliance.Undefined;
            this.checkCodeExtID = 0;
            this.vendorSpecific = new BoundedList<byte>(32, 32);
            this.reservedSff8079 = new BoundedList<byte>(128, 128);
        }
        #endregion

        #region Properties
        public TaggedLabelBase Target
        {
            get { return this.target; }
            set
            {
                // Rejecting null lets Pack, Equals, GetByteLength and Clone call Target's members
                // without checks. Unpack also assigns through this setter.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.target = value;
            }
        }

        public LaserInfoTransceiverType TransceiverType
        {
            get { return this.transceiverType; }
            set { this.transceiverType = value; }
        }

        public LaserInfoExtTransceiverType ExtTransceiverType
        {
            get { return this.extTransceiverType; }
            set { this.extTransceiverType = value; }
        }

        public LaserInfoConnector ConnectorType
        {
            get { return this.connectorType; }
            set { this.connectorType = value; }
        }

        public LaserInfoCompatibility Compatibility
        {
            get { return this.compatibility; }
            set { this.compatibility = value; }
        }

        public LaserInfoSerialEncoding Encoding
        {
            get { return this.encoding; }
            set { this.encoding = value; }
        }

        public byte NominalSignallingRate
        {
            get { return this.nominalSignallingRate; }
            set { this.nominalSignallingRate = value; }
        }

        public LaserInfoRateIdentifier RateIdentifier
        {
            get { return this.rateIdentifier; }
            set { this.rateIdentifier = value; }
        }

        public byte LinkLenSingleModeKM
        {
            get { return this.linkLenSingleModeKM; }
            set { this.linkLenSingleModeKM = value; }
        }

        public byte LinkLenSingleMode100M
        {
            get { return this.linkLenSingleMode100M; }
            set { this.linkLenSingleMode100M = value; }
        }

        public byte LinkLenOM2
        {
            get { return this.linkLenOM2; }
            set { this.linkLenOM2 = value; }
        }

        public byte LinkLenOM1
        {
            get { return this.linkLenOM1; }
            set { this.linkLenOM1 = value; }
        }

        public byte LinkLenCopper
        {
            get { return this.linkLenCopper; }
            set { this.linkLenCopper = value; }
        }

        public byte LinkLenOM3
        {
            get { return this.linkLenOM3; }
            set { this.linkLenOM3 = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so callers can change its bytes in place
        /// without going through the setter.
        /// </summary>
        public BoundedList<byte> VendorName
        {
            get { return this.vendorName; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The incoming list's bounds must equal those set in the constructor. For example,
                // a list built as BoundedList<byte>(8, 8) is refused here because the current
                // bounds are 16 and 16. The list is stored as given, not copied, so later edits by
                // the caller change this message.
                if (value.MinimumEntries != this.vendorName.MinimumEntries || value.MaximumEntries != this.vendorName.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorName = value;
            }
        }

        public byte Reserved1
        {
            get { return this.reserved1; }
            set { this.reserved1 = value; }
        }

        /// <summary>
        /// The setter rejects null for the same reason as Target, but unlike the lists no size
        /// check is made.
        /// </summary>
        public Oui VendorOui
        {
            get { return this.vendorOui; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.vendorOui = value;
            }
        }

        public BoundedList<byte> VendorPartNumber
        {
            get { return this.vendorPartNumber; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Same bound rule as VendorName, against 16 and 16.
                if (value.MinimumEntries != this.vendorPartNumber.MinimumEntries || value.MaximumEntries != this.vendorPartNumber.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorPartNumber = value;
            }
        }

        public BoundedList<byte> VendorRevision
        {
            get { return this.vendorRevision; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Same bound rule, against 4 and 4.
                if (value.MinimumEntries != this.vendorRevision.MinimumEntries || value.MaximumEntries != this.vendorRevision.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorRevision = value;
            }
        }

        public ushort Wavelength
        {
            get { return this.wavelength; }
            set { this.wavelength = value; }
        }

        public byte Reserved2
        {
            get { return this.reserved2; }
            set { this.reserved2 = value; }
        }

        public byte CheckCodeBaseID
        {
            get { return this.checkCodeBaseID; }
            set { this.checkCodeBaseID = value; }
        }

        public LaserInfoOptions Options
        {
            get { return this.options; }
            set { this.options = value; }
        }

        public byte UpperBitRateMargin
        {
            get { return this.upperBitRateMargin; }
            set { this.upperBitRateMargin = value; }
        }

        public byte LowerBitRateMargin
        {
            get { return this.lowerBitRateMargin; }
            set { this.lowerBitRateMargin = value; }
        }

        public BoundedList<byte> VendorSerialNumber
        {
            get { return this.vendorSerialNumber; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Same bound rule, against 16 and 16.
                if (value.MinimumEntries != this.vendorSerialNumber.MinimumEntries || value.MaximumEntries != this.vendorSerialNumber.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorSerialNumber = value;
            }
        }

        public BoundedList<byte> VendorDateCode
        {
            get { return this.vendorDateCode; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Same bound rule, against 8 and 8.
                if (value.MinimumEntries != this.vendorDateCode.MinimumEntries || value.MaximumEntries != this.vendorDateCode.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorDateCode = value;
            }
        }

        public LaserInfoDiagMonitoringType DiagMonitoringType
        {
            get { return this.diagMonitoringType; }
            set { this.diagMonitoringType = value; }
        }

        public LaserInfoEnhancedOptions EnhancedOptions
        {
            get { return this.enhancedOptions; }
            set { this.enhancedOptions = value; }
        }

        public LaserInfoSff8472Compliance Sff8472Compliance
        {
            get { return this.sff8472Compliance; }
            set { this.sff8472Compliance = value; }
        }

        public byte CheckCodeExtID
        {
            get { return this.checkCodeExtID; }
            set { this.checkCodeExtID = value; }
        }

        public BoundedList<byte> VendorSpecific
        {
            get { return this.vendorSpecific; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Same bound rule, against 32 and 32.
                if (value.MinimumEntries != this.vendorSpecific.MinimumEntries || value.MaximumEntries != this.vendorSpecific.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorSpecific = value;
            }
        }

        public BoundedList<byte> ReservedSff8079
        {
            get { return this.reservedSff8079; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Same bound rule, against 128 and 128.
                if (value.MinimumEntries != this.reservedSff8079.MinimumEntries || value.MaximumEntries != this.reservedSff8079.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.reservedSff8079 = value;
            }
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// GetLaserInformationResponse message ID.
        /// </summary>
        [ExcludeFromCodeCoverage]
        ushort IMessagePart.MessageID
        {
            // Fixed identifier for this message type. Because the property is implemented
            // explicitly, it is reachable only through the IMessagePart interface.
            get { return 0x0210; }
        }
        #endregion

        #region IEquatable<GetLaserInformationResponse>
        /// <summary>
        /// Determines if this message is equal to another message of the same type.
        /// </summary>
        public bool Equals(GetLaserInformationResponse other)
        {
            // A null argument counts as unequal rather than as an error.
            if (other == null)
            {
                return false;
            }

            // Scalars and enums compare by value, while Target and VendorOui use their own Equals.
            // Byte lists use EntriesEqual, so two different list objects with the same bytes count
            // as equal. The && chain stops at the first difference. Reserved fields are compared
            // as well, so two messages that differ only there are unequal.
            return this.Target.Equals(other.Target)
                && this.TransceiverType == other.TransceiverType
                && this.ExtTransceiverType == other.ExtTransceiverType
                && this.ConnectorType == other.ConnectorType
                && this.Compatibility == other.Compatibility
                && this.Encoding == other.Encoding
                && this.NominalSignallingRate == other.NominalSignallingRate
                && this.RateIdentifier == other.RateIdentifier
            && this.LinkLenSingleModeKM == other.LinkLenSingleModeKM
            && this.LinkLenSingleMode100M == other.LinkLenSingleMode100M
            && this.LinkLenOM2 == other.LinkLenOM2
            && this.LinkLenOM1 == other.LinkLenOM1
            && this.LinkLenCopper == other.LinkLenCopper
            && this.LinkLenOM3 == other.LinkLenOM3
            && this.VendorName.EntriesEqual(other.VendorName)
            && this.Reserved1 == other.Reserved1
            && this.VendorOui.Equals(other.VendorOui)
            && this.VendorPartNumber.EntriesEqual(other.VendorPartNumber)
            && this.VendorRevision.EntriesEqual(other.VendorRevision)
            && this.Wavelength == other.Wavelength
            && this.Reserved2 == other.Reserved2
            && this.CheckCodeBaseID == other.CheckCodeBaseID
            && this.Options == other.Options
            && this.UpperBitRateMargin == other.UpperBitRateMargin
            && this.LowerBitRateMargin == other.LowerBitRateMargin
            && this.VendorSerialNumber.EntriesEqual(other.VendorSerialNumber)
            && this.VendorDateCode.EntriesEqual(other.VendorDateCode)
            && this.DiagMonitoringType == other.DiagMonitoringType
            && this.EnhancedOptions == other.EnhancedOptions
            && this.Sff8472Compliance == other.Sff8472Compliance
            && this.CheckCodeExtID == other.CheckCodeExtID
            && this.VendorSpecific.EntriesEqual(other.VendorSpecific)
                && this.ReservedSff8079.EntriesEqual(other.ReservedSff8079);
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this message into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order of writes here is the wire layout. Unpack reads in the same order and
            // GetByteLength counts the same fields, so adding or moving a field in one place needs
            // the same change in the other two.
            this.Target.Pack(writer);
            // Byte-sized enums go through an explicit byte cast. Under C#'s default unchecked
            // conversion, a value above 255 would lose its high bits.
            writer.Write((byte)this.TransceiverType);
            writer.Write((byte)this.ExtTransceiverType);
            writer.Write((byte)this.ConnectorType);
            // Eight bytes, little-endian: a value of 0x01 is written as 01 followed by seven zero
            // bytes.
            writer.Write((UInt64)this.Compatibility);
            writer.Write((byte)this.Encoding);
            writer.Write(this.NominalSignallingRate);
            writer.Write((byte)this.RateIdentifier);
            writer.Write(this.LinkLenSingleModeKM);
            writer.Write(this.LinkLenSingleMode100M);
            writer.Write(this.LinkLenOM2);
            writer.Write(this.LinkLenOM1);
            writer.Write(this.LinkLenCopper);
            writer.Write(this.LinkLenOM3);
            // Each list writes exactly Count bytes with no length prefix, so the reader must
            // already know the size. Unpack relies on its own lists holding the same counts.
            for (int i0 = 0; i0 < this.VendorName.Count; i0++)
            {
                writer.Write(this.VendorName[i0]);
            }
            writer.Write(this.Reserved1);
            this.VendorOui.Pack(writer);
            for (int i0 = 0; i0 < this.VendorPartNumber.Count; i0++)
            {
                writer.Write(this.VendorPartNumber[i0]);
            }
            for (int i0 = 0; i0 < this.VendorRevision.Count; i0++)
            {
                writer.Write(this.VendorRevision[i0]);
            }
            // Two bytes, little-endian: a wavelength of 1310 (0x051E) is written as 1E and then
            // 05.
            writer.Write(this.Wavelength);
            writer.Write(this.Reserved2);
            writer.Write(this.CheckCodeBaseID);
            // Options is written as two bytes, matching the two-byte read in Unpack.
            writer.Write((UInt16)this.Options);
            writer.Write(this.UpperBitRateMargin);
            writer.Write(this.LowerBitRateMargin);
            for (int i0 = 0; i0 < this.VendorSerialNumber.Count; i0++)
            {
                writer.Write(this.VendorSerialNumber[i0]);
            }
            for (int i0 = 0; i0 < this.VendorDateCode.Count; i0++)
            {
                writer.Write(this.VendorDateCode[i0]);
            }
            writer.Write((byte)this.DiagMonitoringType);
            writer.Write((byte)this.EnhancedOptions);
            writer.Write((byte)this.Sff8472Compliance);
            writer.Write(this.CheckCodeExtID);
            for (int i0 = 0; i0 < this.VendorSpecific.Count; i0++)
            {
                writer.Write(this.VendorSpecific[i0]);
            }
            for (int i0 = 0; i0 < this.ReservedSff8079.Count; i0++)
            {
                writer.Write(this.ReservedSff8079[i0]);
            }
        }

        /// <summary>
        /// Unpacks this message from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack this message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fills this existing object field by field, in exactly the order Pack wrote them.
            // Assignments go through the property setters, so a null label here would raise
            // ArgumentNullException. If the stream ends early, BinaryReader throws
            // EndOfStreamException, and the fields read so far keep their new values.
            this.Target = TaggedLabelBase.StaticUnpack(reader);
            // Casting to an enum type does not check that the number is a defined member, so
            // unknown codes from the stream are kept as raw values.
            this.TransceiverType = (LaserInfoTransceiverType)reader.ReadByte();
            this.ExtTransceiverType = (LaserInfoExtTransceiverType)reader.ReadByte();
            this.ConnectorType = (LaserInfoConnector)reader.ReadByte();
            // Compatibility is read as a full eight-byte value.
            this.Compatibility = (LaserInfoCompatibility)reader.ReadUInt64();
            this.Encoding = (LaserInfoSerialEncoding)reader.ReadByte();
            this.NominalSignallingRate = reader.ReadByte();
            this.RateIdentifier = (LaserInfoRateIdentifier)reader.ReadByte();
            this.LinkLenSingleModeKM = reader.ReadByte();
            this.LinkLenSingleMode100M = reader.ReadByte();
            this.LinkLenOM2 = reader.ReadByte();
            this.LinkLenOM1 = reader.ReadByte();
            this.LinkLenCopper = reader.ReadByte();
            this.LinkLenOM3 = reader.ReadByte();
            // Bytes are written into the existing list by index instead of building a new list.
            // The number of bytes read is therefore the list's current Count, and any reference to
            // VendorName held elsewhere sees the new bytes.
            for (int i0 = 0; i0 < this.VendorName.Count; i0++)
            {
                this.VendorName[i0] = reader.ReadByte();
            }
            this.Reserved1 = reader.ReadByte();
            // The Oui reads itself in place, and its own Unpack decides how many bytes it takes.
            this.VendorOui.Unpack(reader);
            for (int i0 = 0; i0 < this.VendorPartNumber.Count; i0++)
            {
                this.VendorPartNumber[i0] = reader.ReadByte();
            }
            for (int i0 = 0; i0 < this.VendorRevision.Count; i0++)
            {
                this.VendorRevision[i0] = reader.ReadByte();
            }
            // Read as two little-endian bytes, mirroring Pack.
            this.Wavelength = reader.ReadUInt16();
            this.Reserved2 = reader.ReadByte();
            this.CheckCodeBaseID = reader.ReadByte();
            // Read as two bytes, matching the UInt16 cast in Pack.
            this.Options = (LaserInfoOptions)reader.ReadUInt16();
            this.UpperBitRateMargin = reader.ReadByte();
            this.LowerBitRateMargin = reader.ReadByte();
            for (int i0 = 0; i0 < this.VendorSerialNumber.Count; i0++)
            {
                this.VendorSerialNumber[i0] = reader.ReadByte();
            }
            for (int i0 = 0; i0 < this.VendorDateCode.Count; i0++)
            {
                this.VendorDateCode[i0] = reader.ReadByte();
            }
            this.DiagMonitoringType = (LaserInfoDiagMonitoringType)reader.ReadByte();
            this.EnhancedOptions = (LaserInfoEnhancedOptions)reader.ReadByte();
            this.Sff8472Compliance = (LaserInfoSff8472Compliance)reader.ReadByte();
            this.CheckCodeExtID = reader.ReadByte();
            for (int i0 = 0; i0 < this.VendorSpecific.Count; i0++)
            {
                this.VendorSpecific[i0] = reader.ReadByte();
            }
            // The last block. After it, the reader is positioned just past this message's data.
            for (int i0 = 0; i0 < this.ReservedSff8079.Count; i0++)
            {
                this.ReservedSff8079[i0] = reader.ReadByte();
            }
        }

        /// <summary>
        /// Gets the byte length of the packed data.
        /// Does not include a message ID.
        /// </summary>
        public int GetByteLength()
        {
            // Sums the same fields Pack writes, using constant sizes for scalars and Count for
            // lists. With every list holding its bound count, the fields up to LinkLenOM3 take 20
            // bytes and the whole fixed part takes 253. The result is then 253 plus the sizes of
            // Target and VendorOui.
            int length = 0;
            length += this.Target.GetByteLength();
            length += 1; // TransceiverType
            length += 1; // ExtTransceiverType
            length += 1; // ConnectorType
            // Eight, because Pack casts Compatibility to UInt64.
            length += 8; // Compatibility
            length += 1; // Encoding
            length += 1; // NominalSignallingRate
            length += 1; // RateIdentifier
            length += 1; // LinkLenSingleModeKM
            length += 1; // LinkLenSingleMode100M
            length += 1; // LinkLenOM2
            length += 1; // LinkLenOM1
            length += 1; // LinkLenCopper
            length += 1; // LinkLenOM3
            // Uses the live Count, so the total follows whatever number of bytes Pack would
            // actually write for the list.
            length += this.VendorName.Count; // VendorName
            length += 1; // Reserved1
            length += this.VendorOui.GetByteLength();
            length += this.VendorPartNumber.Count; // VendorPartNumber
            length += this.VendorRevision.Count; // VendorRevision
            length += 2; // Wavelength
            length += 1; // Reserved2
            length += 1; // CheckCodeBaseID
            length += 2; // Options
            length += 1; // UpperBitRateMargin
            length += 1; // LowerBitRateMargin
            length += this.VendorSerialNumber.Count; // VendorSerialNumber
            length += this.VendorDateCode.Count; // VendorDateCode
            length += 1; // DiagMonitoringType
            length += 1; // EnhancedOptions
            length += 1; // Sff8472Compliance
            length += 1; // CheckCodeExtID
            length += this.VendorSpecific.Count; // VendorSpecific
            length += this.ReservedSff8079.Count; // ReservedSff8079
            return length;
        }
        #endregion

        #region ICloneable
        public GetLaserInformationResponse Clone()
        {
            // Starts from a fresh message, whose constructor sets the list bounds that the setters
            // below check against.
            GetLaserInformationResponse clone = new GetLaserInformationResponse();
            // Target, VendorOui and every list go through their own Clone instead of being
            // assigned by reference. Enums and numbers are value types and copy directly.
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            clone.TransceiverType = this.TransceiverType;
            clone.ExtTransceiverType = this.ExtTransceiverType;
            clone.ConnectorType = this.ConnectorType;
            clone.Compatibility = this.Compatibility;
            clone.Encoding = this.Encoding;
            clone.NominalSignallingRate = this.NominalSignallingRate;
            clone.RateIdentifier = this.RateIdentifier;
            clone.LinkLenSingleModeKM = this.LinkLenSingleModeKM;
            clone.LinkLenSingleMode100M = this.LinkLenSingleMode100M;
            clone.LinkLenOM2 = this.LinkLenOM2;
            clone.LinkLenOM1 = this.LinkLenOM1;
            clone.LinkLenCopper = this.LinkLenCopper;
            clone.LinkLenOM3 = this.LinkLenOM3;
            // Assigned through the setter, so the cloned list must keep the source list's bounds
            // or ArgumentException is thrown.
            clone.VendorName = this.VendorName.Clone();
            clone.Reserved1 = this.Reserved1;
            clone.VendorOui = this.VendorOui.Clone();
            clone.VendorPartNumber = this.VendorPartNumber.Clone();
            clone.VendorRevision = this.VendorRevision.Clone();
            clone.Wavelength = this.Wavelength;
            clone.Reserved2 = this.Reserved2;
            clone.CheckCodeBaseID = this.CheckCodeBaseID;
            clone.Options = this.Options;
            clone.UpperBitRateMargin = this.UpperBitRateMargin;
            clone.LowerBitRateMargin = this.LowerBitRateMargin;
            clone.VendorSerialNumber = this.VendorSerialNumber.Clone();
            clone.VendorDateCode = this.VendorDateCode.Clone();
            clone.DiagMonitoringType = this.DiagMonitoringType;
            clone.EnhancedOptions = this.EnhancedOptions;
            clone.Sff8472Compliance = this.Sff8472Compliance;
            clone.CheckCodeExtID = this.CheckCodeExtID;
            clone.VendorSpecific = this.VendorSpecific.Clone();
            clone.ReservedSff8079 = this.ReservedSff8079.Clone();
            return clone;
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone result as object.
        /// </summary>
        [ExcludeFromCodeCoverage]
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
