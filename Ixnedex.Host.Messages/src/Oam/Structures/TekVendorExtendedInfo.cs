/*
 * Holds one vendor extended message whose opcode is fixed to TekOpCode.Info, as nineteen typed
 * values that each have a presence flag, and turns it to and from bytes. Pack writes the base part
 * and then every value whose flag is set, in one fixed order. GetSpecificByteLength counts the
 * same values with fixed widths. UnpackClassifiedFields reads them back in that same order and
 * sets each flag from how many bytes are left in the stream, so all three must agree on order and
 * sizes or packed messages will not read back. Value setters raise PropertyChanged only on a real
 * change, flags change silently, and Equals and CloneSpecific cover every value and every flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.Collections;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Inherits Op, OnPropertyChanged, the base Pack and the hooks overridden below. Equality is by
    /// value across all nineteen fields and their flags, not by reference.
    /// </summary>
    public class TekVendorExtendedInfo : TekVendorExtendedBase, IEquatable<TekVendorExtendedInfo>
    {
        #region Fields
        /// <summary>
        /// Values are declared in wire order. Each one's wire width follows its C# type: ushort
        /// takes 2 bytes, byte takes 1 and uint takes 4. GetSpecificByteLength and
        /// UnpackClassifiedFields hard-code those same widths.
        /// </summary>
        private ushort firmwareVersion;
        /// <summary>
        /// The constructor builds this list with bounds of 3 and 3. The Oui setter refuses any
        /// replacement with other bounds, so those bounds hold for the object's whole life.
        /// </summary>
        private BoundedList<byte> oui;
        private ushort productID;
        private ushort version;
        /// <summary>
        /// Built with bounds of 64 and 64 and guarded by the ExtendedID setter the same way oui is.
        /// </summary>
        private BoundedList<byte> extendedID;
        /// <summary>
        /// Never null. The constructor creates it and the BaseMac setter rejects null, which
        /// matters because Pack, Equals, CloneSpecific and UnpackClassifiedFields all call into it
        /// without checking.
        /// </summary>
        private MacAddress baseMac;
        private byte maxLinks;
        private byte numPorts;
        private byte numAssignableUpstreamQueues;
        private byte maxQueuesPerLinkUpstream;
        private byte queueIncrementUpstream;
        private byte numAssignableDownstreamQueues;
        private byte maxQueuesPerLinkDownstream;
        private byte queueIncrementDownstream;
        private ushort upstreamBufferAvailable;
        private ushort downstreamBufferAvailable;
        private ushort jedecManufacturerID;
        private ushort chipID;
        private uint chipVersion;

        /// <summary>
        /// One flag per value, each starting true, so a newly built object packs every field: 99
        /// bytes after the base part. UnpackClassifiedFields replaces every flag from the remaining
        /// stream length.
        /// </summary>
        private bool hasFirmwareVersion = true;
        private bool hasOui = true;
        private bool hasProductID = true;
        private bool hasVersion = true;
        private bool hasExtendedID = true;
        private bool hasBaseMac = true;
        private bool hasMaxLinks = true;
        private bool hasNumPorts = true;
        private bool hasNumAssignableUpstreamQueues = true;
        private bool hasMaxQueuesPerLinkUpstream = true;
        private bool hasQueueIncrementUpstream = true;
        private bool hasNumAssignableDownstreamQueues = true;
        private bool hasMaxQueuesPerLinkDownstream = true;
        private bool hasQueueIncrementDownstream = true;
        private bool hasUpstreamBufferAvailable = true;
        private bool hasDownstreamBufferAvailable = true;
        private bool hasJedecManufacturerID = true;
        private bool hasChipID = true;
        private bool hasChipVersion = true;
        #endregion
        #region Constructor
        /// <summary>
        /// Default constructor that inits all the fields and sets <see cref="Op"/> accordingly.
        /// Classified fields that are not used will be nulled out or set to its default values.
        /// </summary>
        public TekVendorExtendedInfo()
        {
            firmwareVersion = 0;
            // The bounds given here are the ones the Oui setter later requires any replacement
            // list to carry, including the clone assigned in CloneSpecific.
            oui = new BoundedList<byte>(3, 3);
            productID = 0;
            version = 0;
            // Same role as the oui bounds: a replacement ExtendedID list must carry exactly these
            // bounds or its setter throws ArgumentException.
            extendedID = new BoundedList<byte>(64, 64);
            // Gives BaseMac a non-null starting value, so the null check in its setter never has
            // to allow for an uninitialised field.
            baseMac = new MacAddress();
            maxLinks = 0;
            numPorts = 0;
            numAssignableUpstreamQueues = 0;
            maxQueuesPerLinkUpstream = 0;
            queueIncrementUpstream = 0;
            numAssignableDownstreamQueues = 0;
            maxQueuesPerLinkDownstream = 0;
            queueIncrementDownstream = 0;
            upstreamBufferAvailable = 0;
            downstreamBufferAvailable = 0;
            jedecManufacturerID = 0;
            chipID = 0;
            chipVersion = 0;
            // Goes through the base setter because this class's Op setter only validates and never
            // stores. Without this call Op would not read as Info.
            base.Op = TekOpCode.Info;
        }
        /// <summary>
        /// Constructor that inits all fields with the requested values and set <see cref="Op"/> accordingly.
        /// Check <see cref="Op"/> after constructing to ensure the correct messages (subtype) was constructed.
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="oui"></param>
        /// <param name="productID"></param>
        /// <param name="version"></param>
        /// <param name="extendedID"></param>
        /// <param name="baseMac"></param>
        /// <param name="maxLinks"></param>
        /// <param name="numPorts"></param>
        /// <param name="numAssignableUpstreamQueues"></param>
        /// <param name="maxQueuesPerLinkUpstream"></param>
        /// <param name="queueIncrementUpstream"></param>
        /// <param name="numAssignableDownstreamQueues"></param>
        /// <param name="maxQueuesPerLinkDownstream"></param>
        /// <param name="queueIncrementDownstream"></param>
        /// <param name="upstreamBufferAvailable"></param>
        /// <param name="downstreamBufferAvailable"></param>
        /// <param name="jedecManufacturerID"></param>
        /// <param name="chipID"></param>
        /// <param name="chipVersion"></param>
        public TekVendorExtendedInfo(
            ushort firmwareVersion,
            IList<byte> oui,
            ushort productID,
            ushort version,
            IList<byte> extendedID,
            MacAddress baseMac,
            byte maxLinks,
            byte numPorts,
            byte numAssignableUpstreamQueues,
            byte maxQueuesPerLinkUpstream,
            byte queueIncrementUpstream,
            byte numAssignableDownstreamQueues,
            byte maxQueuesPerLinkDownstream,
            byte queueIncrementDownstream,
            ushort upstreamBufferAvailable,
            ushort downstreamBufferAvailable,
            ushort jedecManufacturerID,
            ushort chipID,
            uint chipVersion) : this()
        {
            // The chained this() has already run, so both lists exist and Op is Info before any of
            // these assignments. Because each one goes through a setter, every argument that
            // differs from zero raises PropertyChanged.
            this.FirmwareVersion = firmwareVersion;
            // Passes the bytes to the list the default constructor made instead of assigning a new
            // list, so that list's bounds stay in force.
            Oui.SetEntries(oui);
            this.ProductID = productID;
            this.Version = version;
            // Fills the existing 64-bound list in the same way as Oui, instead of going through
            // the ExtendedID setter and its bounds check.
            ExtendedID.SetEntries(extendedID);
            // Goes through the BaseMac setter, so a null argument meets that setter's null check.
            this.BaseMac = baseMac;
            this.MaxLinks = maxLinks;
            this.NumPorts = numPorts;
            this.NumAssignableUpstreamQueues = numAssignableUpstreamQueues;
            this.MaxQueuesPerLinkUpstream = maxQueuesPerLinkUpstream;
            this.QueueIncrementUpstream = queueIncrementUpstream;
            this.NumAssignableDownstreamQueues = numAssignableDownstreamQueues;
            this.MaxQueuesPerLinkDownstream = maxQueuesPerLinkDownstream;
            this.QueueIncrementDownstream = queueIncrementDownstream;
            this.UpstreamBufferAvailable = upstreamBufferAvailable;
            this.DownstreamBufferAvailable = downstreamBufferAvailable;
            this.JedecManufacturerID = jedecManufacturerID;
            this.ChipID = chipID;
            this.ChipVersion = chipVersion;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Setter pattern for every value property below: compare with the current value, and only
        /// when it differs, store it and raise PropertyChanged with the property's name. Assigning
        /// an equal value changes nothing and raises nothing.
        /// </summary>
        public ushort FirmwareVersion
        {
            get { return firmwareVersion; }
            set
            {
                if (value != FirmwareVersion)
                {
                    firmwareVersion = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersion"));
                }
            }
        }
        /// <summary>
        /// Flags are plain accessors with no change notification. Clearing one removes its value
        /// from Pack and GetSpecificByteLength, but Equals still compares both the value and the
        /// flag.
        /// </summary>
        public bool HasFirmwareVersion
        {
            get { return hasFirmwareVersion; }
            set { hasFirmwareVersion = value; }
        }
        public BoundedList<byte> Oui
        {
            get { return oui; }
            set
            {
                // A list that compares equal under != is ignored outright. Otherwise null throws
                // ArgumentNullException and a list with other bounds throws ArgumentException,
                // both before anything is stored, so a failed assignment leaves the old list in
                // place.
                if (value != Oui)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    // Only the bounds are compared, not the current entry count, so the
                    // replacement keeps the bounds the constructor set up.
                    if (value.MinimumEntries != oui.MinimumEntries ||
                        value.MaximumEntries != oui.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    oui = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
                }
            }
        }
        public bool HasOui
        {
            get { return hasOui; }
            set { hasOui = value; }
        }
        public ushort ProductID
        {
            get { return productID; }
            set
            {
                // ProductID, Version and FirmwareVersion are ushort values and each takes 2 bytes
                // on the wire when its flag is set.
                if (value != ProductID)
                {
                    productID = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
                }
            }
        }
        public bool HasProductID
        {
            get { return hasProductID; }
            set { hasProductID = value; }
        }
        public ushort Version
        {
            get { return version; }
            set
            {
                if (value != Version)
                {
                    version = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Version"));
                }
            }
        }
        public bool HasVersion
        {
            get { return hasVersion; }
            set { hasVersion = value; }
        }
        public BoundedList<byte> ExtendedID
        {
            get { return extendedID; }
            set
            {
                // Same guard as Oui: ignore an unchanged list, refuse null, and refuse a list
                // whose bounds differ from the (64, 64) set by the constructor.
                if (value != ExtendedID)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    // Keeping these bounds fixed is what lets CloneSpecific hand a cloned list
                    // back through this setter without an exception.
                    if (value.MinimumEntries != extendedID.MinimumEntries ||
                        value.MaximumEntries != extendedID.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    extendedID = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ExtendedID"));
                }
            }
        }
        public bool HasExtendedID
        {
            get { return hasExtendedID; }
            set { hasExtendedID = value; }
        }
        public MacAddress BaseMac
        {
            get { return baseMac; }
            set
            {
                if (value != BaseMac)
                {
                    // Null is refused because several methods in this class call BaseMac members
                    // directly.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    baseMac = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("BaseMac"));
                }
            }
        }
        public bool HasBaseMac
        {
            get { return hasBaseMac; }
            set { hasBaseMac = value; }
        }
        public byte MaxLinks
        {
            get { return maxLinks; }
            set
            {
                // The byte-wide values from MaxLinks through QueueIncrementDownstream take one
                // byte each. Pack, GetSpecificByteLength and UnpackClassifiedFields all handle
                // them in declaration order.
                if (value != MaxLinks)
                {
                    maxLinks = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxLinks"));
                }
            }
        }
        public bool HasMaxLinks
        {
            get { return hasMaxLinks; }
            set { hasMaxLinks = value; }
        }
        public byte NumPorts
        {
            get { return numPorts; }
            set
            {
                if (value != NumPorts)
                {
                    numPorts = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumPorts"));
                }
            }
        }
        public bool HasNumPorts
        {
            get { return hasNumPorts; }
            set { hasNumPorts = value; }
        }
        public byte NumAssignableUpstreamQueues
        {
            get { return numAssignableUpstreamQueues; }
            set
            {
                if (value != NumAssignableUpstreamQueues)
                {
                    numAssignableUpstreamQueues = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumAssignableUpstreamQueues"));
                }
            }
        }
        public bool HasNumAssignableUpstreamQueues
        {
            get { return hasNumAssignableUpstreamQueues; }
            set { hasNumAssignableUpstreamQueues = value; }
        }
        public byte MaxQueuesPerLinkUpstream
        {
            get { return maxQueuesPerLinkUpstream; }
            set
            {
                if (value != MaxQueuesPerLinkUpstream)
                {
                    maxQueuesPerLinkUpstream = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxQueuesPerLinkUpstream"));
                }
            }
        }
        public bool HasMaxQueuesPerLinkUpstream
        {
            get { return hasMaxQueuesPerLinkUpstream; }
            set { hasMaxQueuesPerLinkUpstream = value; }
        }
        public byte QueueIncrementUpstream
        {
            get { return queueIncrementUpstream; }
            set
            {
                if (value != QueueIncrementUpstream)
                {
                    queueIncrementUpstream = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("QueueIncrementUpstream"));
                }
            }
        }
        public bool HasQueueIncrementUpstream
        {
            get { return hasQueueIncrementUpstream; }
            set { hasQueueIncrementUpstream = value; }
        }
        public byte NumAssignableDownstreamQueues
        {
            get { return numAssignableDownstreamQueues; }
            set
            {
                if (value != NumAssignableDownstreamQueues)
                {
                    numAssignableDownstreamQueues = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumAssignableDownstreamQueues"));
                }
            }
        }
        public bool HasNumAssignableDownstreamQueues
        {
            get { return hasNumAssignableDownstreamQueues; }
            set { hasNumAssignableDownstreamQueues = value; }
        }
        public byte MaxQueuesPerLinkDownstream
        {
            get { return maxQueuesPerLinkDownstream; }
            set
            {
                if (value != MaxQueuesPerLinkDownstream)
                {
                    maxQueuesPerLinkDownstream = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxQueuesPerLinkDownstream"));
                }
            }
        }
        public bool HasMaxQueuesPerLinkDownstream
        {
            get { return hasMaxQueuesPerLinkDownstream; }
            set { hasMaxQueuesPerLinkDownstream = value; }
        }
        public byte QueueIncrementDownstream
        {
            get { return queueIncrementDownstream; }
            set
            {
                if (value != QueueIncrementDownstream)
                {
                    queueIncrementDownstream = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("QueueIncrementDownstream"));
                }
            }
        }
        public bool HasQueueIncrementDownstream
        {
            get { return hasQueueIncrementDownstream; }
            set { hasQueueIncrementDownstream = value; }
        }
        public ushort UpstreamBufferAvailable
        {
            get { return upstreamBufferAvailable; }
            set
            {
                // UpstreamBufferAvailable, DownstreamBufferAvailable, JedecManufacturerID and
                // ChipID are ushort values taking 2 bytes each. ChipVersion, further down, is the
                // only uint and takes 4.
                if (value != UpstreamBufferAvailable)
                {
                    upstreamBufferAvailable = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("UpstreamBufferAvailable"));
                }
            }
        }
        public bool HasUpstreamBufferAvailable
        {
            get { return hasUpstreamBufferAvailable; }
            set { hasUpstreamBufferAvailable = value; }
        }
        public ushort DownstreamBufferAvailable
        {
            get { return downstreamBufferAvailable; }
            set
            {
                if (value != DownstreamBufferAvailable)
                {
                    downstreamBufferAvailable = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("DownstreamBufferAvailable"));
                }
            }
        }
        public bool HasDownstreamBufferAvailable
        {
            get { return hasDownstreamBufferAvailable; }
            set { hasDownstreamBufferAvailable = value; }
        }
        public ushort JedecManufacturerID
        {
            get { return jedecManufacturerID; }
            set
            {
                if (value != JedecManufacturerID)
                {
                    jedecManufacturerID = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("JedecManufacturerID"));
                }
            }
        }
        public bool HasJedecManufacturerID
        {
            get { return hasJedecManufacturerID; }
            set { hasJedecManufacturerID = value; }
        }
        public ushort ChipID
        {
            get { return chipID; }
            set
            {
                if (value != ChipID)
                {
                    chipID = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ChipID"));
                }
            }
        }
        public bool HasChipID
        {
            get { return hasChipID; }
            set { hasChipID = value; }
        }
        public uint ChipVersion
        {
            get { return chipVersion; }
            set
            {
                // Same compare-then-notify pattern as the other values. The 32-bit width is what
                // GetSpecificByteLength and UnpackClassifiedFields count for this field.
                if (value != ChipVersion)
                {
                    chipVersion = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ChipVersion"));
                }
            }
        }
        public bool HasChipVersion
        {
            get { return hasChipVersion; }
            set { hasChipVersion = value; }
        }
        /// <summary>
        /// Does not allow setting of op other than 0x00 version.
        /// </summary>
        public override TekOpCode Op
        {
            // Returns whatever the base holds, which the default constructor set to Info.
            get { return base.Op; }
            set
            {
                // Assigning Info is accepted but stores nothing, since the base already holds
                // Info. Any other value throws MessageFrameworkOperationException and leaves Op
                // unchanged.
                if (value != TekOpCode.Info)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Info");
                }
            }
        }
        #endregion
        #region IEquatable<TekVendorExtendedInfo> Members
        /// <summary>
        /// Returns true if the passed in message has the same <see cref="TekOpCode"/> and all of the fields match (including classified fields).
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(TekVendorExtendedInfo other)
        {
            // A null argument counts as unequal rather than raising an exception.
            if (other == null)
            {
                return false;
            }
            // The base part must match first. If it does not, the field checks are skipped and the
            // method returns false.
            if (base.Equals(other))
            {
                // Each value and its flag must both match, so two objects that pack to identical
                // bytes can still differ. For example, if both have HasChipID false but ChipID
                // values of 1 and 2, they are unequal. The lists are compared through EntriesEqual
                // and BaseMac through its own Equals.
                if (FirmwareVersion.Equals(other.FirmwareVersion) &&
                    HasFirmwareVersion.Equals(other.HasFirmwareVersion) &&
                    Oui.EntriesEqual(other.Oui) &&
                    HasOui.Equals(other.HasOui) &&
                    ProductID.Equals(other.ProductID) &&
                    HasProductID.Equals(other.HasProductID) &&
                    Version.Equals(other.Version) &&
                    HasVersion.Equals(other.HasVersion) &&
                    ExtendedID.EntriesEqual(other.ExtendedID) &&
                    HasExtendedID.Equals(other.HasExtendedID) &&
                    BaseMac.Equals(other.BaseMac) &&
                    HasBaseMac.Equals(other.HasBaseMac) &&
                    MaxLinks.Equals(other.MaxLinks) &&
                    HasMaxLinks.Equals(other.HasMaxLinks) &&
                    NumPorts.Equals(other.NumPorts) &&
                    HasNumPorts.Equals(other.HasNumPorts) &&
                    NumAssignableUpstreamQueues.Equals(other.NumAssignableUpstreamQueues) &&
                    HasNumAssignableUpstreamQueues.Equals(other.HasNumAssignableUpstreamQueues) &&
                    MaxQueuesPerLinkUpstream.Equals(other.MaxQueuesPerLinkUpstream) &&
                    HasMaxQueuesPerLinkUpstream.Equals(other.HasMaxQueuesPerLinkUpstream) &&
                    QueueIncrementUpstream.Equals(other.QueueIncrementUpstream) &&
                    HasQueueIncrementUpstream.Equals(other.HasQueueIncrementUpstream) &&
                    NumAssignableDownstreamQueues.Equals(other.NumAssignableDownstreamQueues) &&
                    HasNumAssignableDownstreamQueues.Equals(other.HasNumAssignableDownstreamQueues) &&
                    MaxQueuesPerLinkDownstream.Equals(other.MaxQueuesPerLinkDownstream) &&
                    HasMaxQueuesPerLinkDownstream.Equals(other.HasMaxQueuesPerLinkDownstream) &&
                    QueueIncrementDownstream.Equals(other.QueueIncrementDownstream) &&
                    HasQueueIncrementDownstream.Equals(other.HasQueueIncrementDownstream) &&
                    UpstreamBufferAvailable.Equals(other.UpstreamBufferAvailable) &&
                    HasUpstreamBufferAvailable.Equals(other.HasUpstreamBufferAvailable) &&
                    DownstreamBufferAvailable.Equals(other.DownstreamBufferAvailable) &&
                    HasDownstreamBufferAvailable.Equals(other.HasDownstreamBufferAvailable) &&
                    JedecManufacturerID.Equals(other.JedecManufacturerID) &&
                    HasJedecManufacturerID.Equals(other.HasJedecManufacturerID) &&
                    ChipID.Equals(other.ChipID) &&
                    HasChipID.Equals(other.HasChipID) &&
                    ChipVersion.Equals(other.ChipVersion) &&
                    HasChipVersion.Equals(other.HasChipVersion)
                    )
                {
                    return true;
                }
            }
            return false;
        }
        public override bool Equals(TekVendorExtendedBase other)
        {
            // Entry point for comparisons typed as the base class. It accepts this type or any
            // subclass and passes it to the typed Equals; any other subtype, or null, gives false.
            if (other != null &&
                (typeof(TekVendorExtendedInfo).IsAssignableFrom(other.GetType())))
            {
                return Equals((TekVendorExtendedInfo)other);
            }
            return false;
        }
        #endregion
        #region TekVendorExtendedBase Overrides
        /// <summary>
        /// Writes the base part first, then every present value in the order UnpackClassifiedFields
        /// expects. BinaryWriter writes multi-byte numbers little-endian, so a FirmwareVersion of
        /// 0x0102 goes out as bytes 02 then 01.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if (HasFirmwareVersion)
            {
                writer.Write(FirmwareVersion);
            }
            if (HasOui)
            {
                // Writes one byte per entry the list currently holds, while GetSpecificByteLength
                // always counts 3. The two agree only while Oui holds 3 entries.
                for (int index = 0; index < Oui.Count; index++)
                {
                    writer.Write(Oui[index]);
                }
            }
            if (HasProductID)
            {
                writer.Write(ProductID);
            }
            if (HasVersion)
            {
                writer.Write(Version);
            }
            if (HasExtendedID)
            {
                // Writes one byte per entry held, against the fixed 64 counted by
                // GetSpecificByteLength and required by UnpackClassifiedFields.
                for (int index = 0; index < ExtendedID.Count; index++)
                {
                    writer.Write(ExtendedID[index]);
                }
            }
            if (HasBaseMac)
            {
                // MacAddress writes itself. GetSpecificByteLength and UnpackClassifiedFields both
                // assume this produces 6 bytes.
                BaseMac.Pack(writer);
            }
            if (HasMaxLinks)
            {
                // From here to QueueIncrementDownstream, each value is a byte and BinaryWriter
                // writes it as exactly one byte.
                writer.Write(MaxLinks);
            }
            if (HasNumPorts)
            {
                writer.Write(NumPorts);
            }
            if (HasNumAssignableUpstreamQueues)
            {
                writer.Write(NumAssignableUpstreamQueues);
            }
            if (HasMaxQueuesPerLinkUpstream)
            {
                writer.Write(MaxQueuesPerLinkUpstream);
            }
            if (HasQueueIncrementUpstream)
            {
                writer.Write(QueueIncrementUpstream);
            }
            if (HasNumAssignableDownstreamQueues)
            {
                writer.Write(NumAssignableDownstreamQueues);
            }
            if (HasMaxQueuesPerLinkDownstream)
            {
                writer.Write(MaxQueuesPerLinkDownstream);
            }
            if (HasQueueIncrementDownstream)
            {
                writer.Write(QueueIncrementDownstream);
            }
            if (HasUpstreamBufferAvailable)
            {
                // ushort overload of Write, so 2 bytes each for this value and the three that
                // follow.
                writer.Write(UpstreamBufferAvailable);
            }
            if (HasDownstreamBufferAvailable)
            {
                writer.Write(DownstreamBufferAvailable);
            }
            if (HasJedecManufacturerID)
            {
                writer.Write(JedecManufacturerID);
            }
            if (HasChipID)
            {
                writer.Write(ChipID);
            }
            if (HasChipVersion)
            {
                // The uint overload writes 4 bytes. Nothing follows, so this is the last byte of
                // the message.
                writer.Write(ChipVersion);
            }
        }

        /// <summary>
        /// Returns a deep copy of this class
        /// </summary>
        /// <returns></returns>
        public TekVendorExtendedInfo CloneSpecific()
        {
            // Built with the default constructor, so Op is already Info and the lists carry the
            // bounds that the Oui and ExtendedID setters demand of the clones assigned below.
            var newCopy = new TekVendorExtendedInfo();
            // Values are copied through the setters, so each one that differs from the new
            // object's zero default raises PropertyChanged on the copy.
            newCopy.FirmwareVersion = FirmwareVersion;
            // Flags are copied explicitly because the default constructor sets them all to true,
            // whatever the source holds.
            newCopy.HasFirmwareVersion = HasFirmwareVersion;
            // The Oui setter accepts the cloned list only if its bounds match the constructor's,
            // otherwise it throws ArgumentException.
            newCopy.Oui = Oui.Clone();
            newCopy.HasOui = HasOui;
            newCopy.ProductID = ProductID;
            newCopy.HasProductID = HasProductID;
            newCopy.Version = Version;
            newCopy.HasVersion = HasVersion;
            // Goes through the ExtendedID setter's bounds check in the same way as the Oui clone
            // above.
            newCopy.ExtendedID = ExtendedID.Clone();
            newCopy.HasExtendedID = HasExtendedID;
            // BaseMac is assigned a clone rather than the source's own MacAddress.
            newCopy.BaseMac = BaseMac.Clone();
            newCopy.HasBaseMac = HasBaseMac;
            newCopy.MaxLinks = MaxLinks;
            newCopy.HasMaxLinks = HasMaxLinks;
            newCopy.NumPorts = NumPorts;
            newCopy.HasNumPorts = HasNumPorts;
            newCopy.NumAssignableUpstreamQueues = NumAssignableUpstreamQueues;
            newCopy.HasNumAssignableUpstreamQueues = HasNumAssignableUpstreamQueues;
            newCopy.MaxQueuesPerLinkUpstream = MaxQueuesPerLinkUpstream;
            newCopy.HasMaxQueuesPerLinkUpstream = HasMaxQueuesPerLinkUpstream;
            newCopy.QueueIncrementUpstream = QueueIncrementUpstream;
            newCopy.HasQueueIncrementUpstream = HasQueueIncrementUpstream;
            newCopy.NumAssignableDownstreamQueues = NumAssignableDownstreamQueues;
            newCopy.HasNumAssignableDownstreamQueues = HasNumAssignableDownstreamQueues;
            newCopy.MaxQueuesPerLinkDownstream = MaxQueuesPerLinkDownstream;
            newCopy.HasMaxQueuesPerLinkDownstream = HasMaxQueuesPerLinkDownstream;
            newCopy.QueueIncrementDownstream = QueueIncrementDownstream;
            newCopy.HasQueueIncrementDownstream = HasQueueIncrementDownstream;
            newCopy.UpstreamBufferAvailable = UpstreamBufferAvailable;
            newCopy.HasUpstreamBufferAvailable = HasUpstreamBufferAvailable;
            newCopy.DownstreamBufferAvailable = DownstreamBufferAvailable;
            newCopy.HasDownstreamBufferAvailable = HasDownstreamBufferAvailable;
            newCopy.JedecManufacturerID = JedecManufacturerID;
            newCopy.HasJedecManufacturerID = HasJedecManufacturerID;
            newCopy.ChipID = ChipID;
            newCopy.HasChipID = HasChipID;
            newCopy.ChipVersion = ChipVersion;
            newCopy.HasChipVersion = HasChipVersion;
            return newCopy;
        }
        /// <summary>
        /// Adds up the fixed wire widths of the present fields, in the same order Pack writes them.
        /// With every flag set the total is 2+3+2+2+64+6+8×1+2+2+2+2+4 = 99.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            if (HasFirmwareVersion)
            {
                length += 2;
            }
            if (HasOui)
            {
                // A fixed 3, not Oui.Count, which matches the 3-byte threshold used when
                // unpacking.
                length += 3;
            }
            if (HasProductID)
            {
                length += 2;
            }
            if (HasVersion)
            {
                length += 2;
            }
            if (HasExtendedID)
            {
                // A fixed 64 regardless of ExtendedID.Count, the same threshold
                // UnpackClassifiedFields checks.
                length += 64;
            }
            if (HasBaseMac)
            {
                // Six bytes for the MAC, the same threshold UnpackClassifiedFields uses before
                // calling BaseMac.Unpack.
                length += 6;
            }
            if (HasMaxLinks)
            {
                length += 1;
            }
            if (HasNumPorts)
            {
                length += 1;
            }
            if (HasNumAssignableUpstreamQueues)
            {
                length += 1;
            }
            if (HasMaxQueuesPerLinkUpstream)
            {
                length += 1;
            }
            if (HasQueueIncrementUpstream)
            {
                length += 1;
            }
            if (HasNumAssignableDownstreamQueues)
            {
                length += 1;
            }
            if (HasMaxQueuesPerLinkDownstream)
            {
                length += 1;
            }
            if (HasQueueIncrementDownstream)
            {
                length += 1;
            }
            if (HasUpstreamBufferAvailable)
            {
                length += 2;
            }
            if (HasDownstreamBufferAvailable)
            {
                length += 2;
            }
            if (HasJedecManufacturerID)
            {
                length += 2;
            }
            if (HasChipID)
            {
                length += 2;
            }
            if (HasChipVersion)
            {
                // ChipVersion is a uint, so 4 bytes.
                length += 4;
            }
            return length;
        }

        /// <summary>
        /// Reads fields in Pack's order and decides each flag only from the bytes left in the
        /// stream, not from any marker. A shorter message therefore yields trailing fields marked
        /// absent. A field that does not fit is skipped, so smaller later fields can still be read:
        /// with 5 bytes left at ExtendedID, ExtendedID and BaseMac are marked absent and those 5
        /// bytes become MaxLinks through QueueIncrementUpstream.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each field has its own try, so any failure comes out as a MessageUnpackException
            // carrying that field's name, and the original exception is not kept. Stream.Length
            // needs a seekable stream; on one that is not seekable, the NotSupportedException ends
            // up in this first catch.
            try
            {
                // Sets the backing flag, then tests it through the property, which reads that same
                // flag. If only 1 byte is left, the flag becomes false and FirmwareVersion keeps
                // whatever value it held before.
                hasFirmwareVersion = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasFirmwareVersion)
                {
                    // Assigned through the property, so a value that differs from the current one
                    // raises PropertyChanged.
                    FirmwareVersion = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FirmwareVersion");
            }
            try
            {
                // Three bytes must remain. If fewer do, Oui is marked absent and its existing
                // entries are left as they were.
                hasOui = (reader.BaseStream.Length - reader.BaseStream.Position >= 3);
                if (HasOui)
                {
                    // Overwrites the existing list in place, one byte per current entry. If the
                    // list held more entries than the bytes left, ReadByte would throw
                    // EndOfStreamException, which becomes MessageUnpackException("Oui").
                    for (int index = 0; index < Oui.Count; index++)
                    {
                        Oui[index] = reader.ReadByte();
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Oui");
            }
            try
            {
                hasProductID = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasProductID)
                {
                    ProductID = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProductID");
            }
            try
            {
                hasVersion = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasVersion)
                {
                    Version = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Version");
            }
            try
            {
                // At least 64 bytes must remain. With fewer, ExtendedID is skipped and those bytes
                // go to whichever later fields fit.
                hasExtendedID = (reader.BaseStream.Length - reader.BaseStream.Position >= 64);
                if (HasExtendedID)
                {
                    // Filled in place like Oui, one ReadByte per current entry, so the list's
                    // existing length decides how many bytes are consumed.
                    for (int index = 0; index < ExtendedID.Count; index++)
                    {
                        ExtendedID[index] = reader.ReadByte();
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtendedID");
            }
            try
            {
                // Six bytes must remain. MacAddress then reads itself, and only this check guards
                // how much it consumes.
                hasBaseMac = (reader.BaseStream.Length - reader.BaseStream.Position >= 6);
                if (HasBaseMac)
                {
                    BaseMac.Unpack(reader);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BaseMac");
            }
            try
            {
                // From here on, each single-byte field needs only one byte left, so a message cut
                // short in this region loses its last fields in order.
                hasMaxLinks = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasMaxLinks)
                {
                    MaxLinks = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLinks");
            }
            try
            {
                hasNumPorts = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasNumPorts)
                {
                    NumPorts = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumPorts");
            }
            try
            {
                hasNumAssignableUpstreamQueues = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasNumAssignableUpstreamQueues)
                {
                    NumAssignableUpstreamQueues = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumAssignableUpstreamQueues");
            }
            try
            {
                hasMaxQueuesPerLinkUpstream = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasMaxQueuesPerLinkUpstream)
                {
                    MaxQueuesPerLinkUpstream = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxQueuesPerLinkUpstream");
            }
            try
            {
                hasQueueIncrementUpstream = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasQueueIncrementUpstream)
                {
                    QueueIncrementUpstream = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIncrementUpstream");
            }
            try
            {
                hasNumAssignableDownstreamQueues = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasNumAssignableDownstreamQueues)
                {
                    NumAssignableDownstreamQueues = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumAssignableDownstreamQueues");
            }
            try
            {
                hasMaxQueuesPerLinkDownstream = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasMaxQueuesPerLinkDownstream)
                {
                    MaxQueuesPerLinkDownstream = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxQueuesPerLinkDownstream");
            }
            try
            {
                hasQueueIncrementDownstream = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasQueueIncrementDownstream)
                {
                    QueueIncrementDownstream = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIncrementDownstream");
            }
            try
            {
                // Two bytes must remain for each of the four ushort fields starting here. One
                // leftover byte marks the field absent and goes unread unless a later field fits
                // in it.
                hasUpstreamBufferAvailable = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasUpstreamBufferAvailable)
                {
                    UpstreamBufferAvailable = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpstreamBufferAvailable");
            }
            try
            {
                hasDownstreamBufferAvailable = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasDownstreamBufferAvailable)
                {
                    DownstreamBufferAvailable = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DownstreamBufferAvailable");
            }
            try
            {
                hasJedecManufacturerID = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasJedecManufacturerID)
                {
                    JedecManufacturerID = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JedecManufacturerID");
            }
            try
            {
                hasChipID = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasChipID)
                {
                    ChipID = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ChipID");
            }
            try
            {
                // Last field: 4 bytes are needed for the uint. Any bytes left after it are not
                // read by this method.
                hasChipVersion = (reader.BaseStream.Length - reader.BaseStream.Position >= 4);
                if (HasChipVersion)
                {
                    ChipVersion = reader.ReadUInt32();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ChipVersion");
            }
        }

        /// <summary>
        /// Returns a copy of this object
        /// </summary>
        /// <returns>A new object</returns>
        public override object Clone()
        {
            // The object-typed clone goes through CloneSpecific, so both methods produce the same
            // kind of copy.
            return CloneSpecific();
        }
        #endregion
    }
}
