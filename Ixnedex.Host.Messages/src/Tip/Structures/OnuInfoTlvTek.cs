/*
 * Holds a vendor extension of the ONU information TLV: version numbers, a 64-byte vendor block, a
 * base MAC, queue and buffer counts, chip identifiers and two optional trailing capability bytes.
 * Pack writes these after the base TLV fields, and UnpackClassifiedFields reads them back in the
 * same order, using BinaryWriter and BinaryReader little-endian integers. Both optional bytes are
 * present or absent according to two flags, which unpacking sets from how many bytes remain in the
 * stream. Any bytes after the known fields are kept and written back on the next Pack. Each
 * property setter ignores an unchanged value and otherwise raises PropertyChanged. The descriptor
 * classes expose each field by name to a generic structure framework and read and write through
 * those same properties, so the setter checks apply to framework edits too.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// TEK extension to the ONU information tlv.
    /// </summary>
    /// <remarks>The spec says to use autonegotiation to determine the format, but the spec and software engineering don't exactly line up.
    /// So if it's present, I'm gonna parse it for you, even if autoneg says it shouldn't be.
    /// </remarks>
    public class OnuInfoTlvTek : OnuInfoTlv, IEquatable<OnuInfoTlvTek>
    {
        #region Internal Fields

        /// <summary>
        /// Backing fields, declared in the order Pack writes them. Each field is assigned only when
        /// its property's value actually changes, except where constructors and
        /// UnpackClassifiedFields write a field directly.
        /// </summary>
        private UInt16 extensonVersion;
        private UInt16 firmwareVersion;
        /// <summary>
        /// Can only be replaced through the VendorInfo setter, which requires the same minimum and
        /// maximum entry counts as the list built by the parameterless constructor. The bounds of
        /// 64 and 64 set there therefore stay for the life of the instance.
        /// </summary>
        private BoundedList<byte> vendorInfo;
        /// <summary>
        /// The constructor creates this object and the setter rejects null, so Pack, Equals and
        /// CloneSpecific call its members without a null test.
        /// </summary>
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
        /// <summary>
        /// The only 32-bit field. It is written and read as four little-endian bytes.
        /// </summary>
        private UInt32 chipVersion;
        private byte laserCaps;
        /// <summary>
        /// Stored as an enum but carried on the wire as one byte, by casting in Pack and
        /// UnpackClassifiedFields.
        /// </summary>
        private PSCaps pSCaps;
        /// <summary>
        /// Both flags start true, so a newly built instance packs both optional bytes.
        /// UnpackClassifiedFields overwrites both flags from the number of bytes left in the
        /// stream.
        /// </summary>
        private bool hasLaserCaps = true;
        private bool hasPSCaps = true; 

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new OnuInfoTlvTek structure with all values set to zero.
        /// </summary>
        public OnuInfoTlvTek()
        {
            // The explicit zeros are the same as the runtime defaults. What must exist before any
            // setter, Pack or Equals runs is the list and MAC object created just below.
            this.extensonVersion = 0;
            this.firmwareVersion = 0;
            // These bounds match the ListFieldInfo returned by the VendorInfo descriptor and the
            // 64 bytes counted for VendorInfo in GetSpecificByteLength.
            this.vendorInfo = new BoundedList<byte>(64, 64);
            this.baseMac = new MacAddress();
            this.maxLinks = 0;
            this.numPorts = 0;
            this.numUpQueues = 0;
            this.queuesPerLinkUp = 0;
            this.queueIncUp = 0;
            this.numDnQueues = 0;
            this.queuesPerPortDn = 0;
            this.queueIncDn = 0;
            this.upBufAvailable = 0;
            this.dnBufAvailable = 0;
            this.jedecId = 0;
            this.chipId = 0;
            this.chipVersion = 0;
            this.laserCaps = 0;
            this.pSCaps = 0;

            // Assigned through base so the value is actually stored. The VendorOui override in
            // this class stores nothing and throws on any other OUI, so this line is the only
            // place the OUI is set. CloneSpecific depends on this line, because it does not copy
            // the OUI.
            base.VendorOui = WellKnownOui.Ixnedex;
        }

        /// <summary>
        /// Creates a new OnuInfoTlvTek Structure with all values set at once
        /// </summary>
        public OnuInfoTlvTek(UInt16 extensonVersion, UInt16 firmwareVersion, IList<byte> vendorInfo, MacAddress baseMac, 
            byte maxLinks, byte numPorts, byte numUpQueues, byte queuesPerLinkUp, byte queueIncUp, byte numDnQueues, 
            byte queuesPerPortDn, byte queueIncDn, UInt16 upBufAvailable, UInt16 dnBufAvailable, UInt16 jedecId, 
            UInt16 chipId, UInt32 chipVersion, byte laserCaps, PSCaps pSCaps)
            : this()
        {
            // Runs after this(), so vendorInfo and baseMac already exist. Each assignment goes
            // through its property, so every value other than zero raises PropertyChanged, and
            // BaseMac's null check applies to baseMac.
            this.ExtensonVersion = extensonVersion;
            this.FirmwareVersion = firmwareVersion;
            // SetEntries fills the list created by this() instead of replacing it, so that list's
            // bounds stay in place. SetEntries decides what happens to an input of another length.
            this.VendorInfo.SetEntries(vendorInfo);
            this.BaseMac = baseMac;
            this.MaxLinks = maxLinks;
            this.NumPorts = numPorts;
            this.NumUpQueues = numUpQueues;
            this.QueuesPerLinkUp = queuesPerLinkUp;
            this.QueueIncUp = queueIncUp;
            this.NumDnQueues = numDnQueues;
            this.QueuesPerPortDn = queuesPerPortDn;
            this.QueueIncDn = queueIncDn;
            this.UpBufAvailable = upBufAvailable;
            this.DnBufAvailable = dnBufAvailable;
            this.JedecId = jedecId;
            this.ChipId = chipId;
            this.ChipVersion = chipVersion;
            this.LaserCaps = laserCaps;
            // The presence flags are not parameters. They keep their initial true, so an instance
            // built here packs both LaserCaps and PSCaps.
            this.PSCaps = pSCaps;
        } 

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Extenson Version
        /// </summary>
        public UInt16 ExtensonVersion
        {
            get { return this.extensonVersion; }
            set
            {
                // Checking against the current value first means that assigning the same value
                // raises no PropertyChanged. Every value-type setter below follows this pattern.
                if (value == this.ExtensonVersion)
                {
                    return;
                }

                this.extensonVersion = value;
                // Listeners match on this string, so it has to be changed together with the
                // property name if the property is renamed.
                this.OnPropertyChanged(new PropertyChangedEventArgs("ExtensonVersion"));
            }
        }

        /// <summary>
        /// Gets or sets the Firmware Version
        /// </summary>
        public UInt16 FirmwareVersion
        {
            get { return this.firmwareVersion; }
            set
            {
                if (value == this.FirmwareVersion)
                {
                    return;
                }

                this.firmwareVersion = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersion"));
            }
        }

        /// <summary>
        /// Gets or sets the Vendor Info
        /// </summary>
        public BoundedList<byte> VendorInfo
        {
            get { return this.vendorInfo; }
            set
            {
                // The reference check comes first, so assigning the list already held returns
                // before the null and bounds checks.
                if (value == this.VendorInfo)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A list with other bounds, for example minimum 0 and maximum 64, throws here.
                // This keeps the bounds equal to those of the constructor's list, the descriptor's
                // list info and the 64 bytes counted in GetSpecificByteLength.
                if (value.MinimumEntries != this.vendorInfo.MinimumEntries ||
                    value.MaximumEntries != this.vendorInfo.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorInfo = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("VendorInfo"));
            }
        }

        /// <summary>
        /// Gets or sets the Base Mac
        /// </summary>
        public MacAddress BaseMac
        {
            get { return this.baseMac; }
            set
            {
                if (value == this.BaseMac)
                {
                    return;
                }

                // Null is refused because Pack, Equals and CloneSpecific all call members on
                // BaseMac directly.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.baseMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BaseMac"));
            }
        }

        /// <summary>
        /// Gets or sets the Max Links
        /// </summary>
        public byte MaxLinks
        {
            get { return this.maxLinks; }
            set
            {
                if (value == this.MaxLinks)
                {
                    return;
                }

                this.maxLinks = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxLinks"));
            }
        }

        /// <summary>
        /// Gets or sets the Num Ports
        /// </summary>
        public byte NumPorts
        {
            get { return this.numPorts; }
            set
            {
                if (value == this.NumPorts)
                {
                    return;
                }

                this.numPorts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumPorts"));
            }
        }

        /// <summary>
        /// Gets or sets the Num Up Queues
        /// </summary>
        public byte NumUpQueues
        {
            get { return this.numUpQueues; }
            set
            {
                if (value == this.NumUpQueues)
                {
                    return;
                }

                this.numUpQueues = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumUpQueues"));
            }
        }

        /// <summary>
        /// Gets or sets the Queues Per Link Up
        /// </summary>
        public byte QueuesPerLinkUp
        {
            get { return this.queuesPerLinkUp; }
            set
            {
                if (value == this.QueuesPerLinkUp)
                {
                    return;
                }

                this.queuesPerLinkUp = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("QueuesPerLinkUp"));
            }
        }

        /// <summary>
        /// Gets or sets the Queue Inc Up
        /// </summary>
        public byte QueueIncUp
        {
            get { return this.queueIncUp; }
            set
            {
                if (value == this.QueueIncUp)
                {
                    return;
                }

                this.queueIncUp = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("QueueIncUp"));
            }
        }

        /// <summary>
        /// Gets or sets the Num Dn Queues
        /// </summary>
        public byte NumDnQueues
        {
            get { return this.numDnQueues; }
            set
            {
                if (value == this.NumDnQueues)
                {
                    return;
                }

                this.numDnQueues = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumDnQueues"));
            }
        }

        /// <summary>
        /// Gets or sets the Queues Per Port Dn
        /// </summary>
        public byte QueuesPerPortDn
        {
            get { return this.queuesPerPortDn; }
            set
            {
                if (value == this.QueuesPerPortDn)
                {
                    return;
                }

                this.queuesPerPortDn = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("QueuesPerPortDn"));
            }
        }

        /// <summary>
        /// Gets or sets the Queue Inc Dn
        /// </summary>
        public byte QueueIncDn
        {
            get { return this.queueIncDn; }
            set
            {
                if (value == this.QueueIncDn)
                {
                    return;
                }

                this.queueIncDn = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("QueueIncDn"));
            }
        }

        /// <summary>
        /// Gets or sets the Up Buf Available
        /// </summary>
        public UInt16 UpBufAvailable
        {
            get { return this.upBufAvailable; }
            set
            {
                if (value == this.UpBufAvailable)
                {
                    return;
                }

                this.upBufAvailable = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpBufAvailable"));
            }
        }

        /// <summary>
        /// Gets or sets the Dn Buf Available
        /// </summary>
        public UInt16 DnBufAvailable
        {
            get { return this.dnBufAvailable; }
            set
            {
                if (value == this.DnBufAvailable)
                {
                    return;
                }

                this.dnBufAvailable = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DnBufAvailable"));
            }
        }

        /// <summary>
        /// Gets or sets the Jedec ID
        /// </summary>
        public UInt16 JedecId
        {
            get { return this.jedecId; }
            set
            {
                if (value == this.JedecId)
                {
                    return;
                }

                this.jedecId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("JedecId"));
            }
        }

        /// <summary>
        /// Gets or sets the Chip ID
        /// </summary>
        public UInt16 ChipId
        {
            get { return this.chipId; }
            set
            {
                if (value == this.ChipId)
                {
                    return;
                }

                this.chipId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ChipId"));
            }
        }

        /// <summary>
        /// Gets or sets the Chip Version
        /// </summary>
        public UInt32 ChipVersion
        {
            get { return this.chipVersion; }
            set
            {
                if (value == this.chipVersion)
                {
                    return;
                }

                this.chipVersion = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ChipVersion"));
            }
        }

        /// <summary>
        /// Gets or sets the Laser Caps
        /// </summary>
        public byte LaserCaps
        {
            get { return this.laserCaps; }
            set
            {
                if (value == this.LaserCaps)
                {
                    return;
                }

                this.laserCaps = value;
                // Setting LaserCaps leaves HasLaserCaps alone. A value set while HasLaserCaps is
                // false is kept in memory and compared by Equals, but it is not packed.
                OnPropertyChanged(new PropertyChangedEventArgs("LaserCaps"));
            }
        }

        /// <summary>
        /// Gets or sets whether or not the Laser Caps field is present
        /// </summary>
        public bool HasLaserCaps
        {
            get { return this.hasLaserCaps; }
            set
            {
                // Has no equality check and raises no PropertyChanged. The flag decides whether
                // Pack writes the LaserCaps byte and whether GetSpecificByteLength counts it, so
                // changing it changes the packed length by one byte.
                this.hasLaserCaps = value;
            }
        }

        /// <summary>
        /// Gets or sets the power supply capabilites
        /// </summary>
        public PSCaps PSCaps
        {
            get { return this.pSCaps; }
            set
            {
                if (value == this.PSCaps)
                {
                    return;
                }

                this.pSCaps = value;
                // As with LaserCaps, assigning a value here does not set HasPSCaps. Whether the
                // byte is written depends only on that flag.
                OnPropertyChanged(new PropertyChangedEventArgs("PSCaps"));
            }
        }

        /// <summary>
        /// Gets or sets whether or not the PS Caps field is present
        /// </summary>
        public bool HasPSCaps
        {
            get { return this.hasPSCaps; }
            set
            {
                // Pack and GetSpecificByteLength test this flag separately from HasLaserCaps. With
                // HasLaserCaps false and this flag true, the PSCaps byte follows ChipVersion
                // directly.
                this.hasPSCaps = value;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Gets or sets the 3-byte OUI that uniquely identifies the vendor of this message.
        /// </summary>
        public override WellKnownOui VendorOui
        {
            // The getter reads the value that the constructor stored through base.
            get { return base.VendorOui; }
            set
            {
                // Setting Ixnedex is accepted and ignored. Any other OUI throws, so the vendor of
                // this structure is fixed.
                if (value != WellKnownOui.Ixnedex)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Ixnedex");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether this instance and another specified OnuInfoTlvTek object have the same value.
        /// </summary>
        /// <param name="other">The OnuInfoTlvTek to compare to.</param>
        /// <returns>True if the value of the value parameter is the same as the value of this instance; otherwise, false.</returns>
        public bool Equals(OnuInfoTlvTek other)
        {
            // if param is null, they're not equal
            if (other == null)
            {
                return false;
            }

            // Compares the base TLV fields first, then every field declared here, including both
            // presence flags. Two instances with equal LaserCaps but different HasLaserCaps are
            // therefore unequal. VendorInfo is compared entry by entry through EntriesEqual, not
            // by list reference.
            return
                // base
                base.Equals(other) && 
                // fields
                this.ExtensonVersion.Equals(other.ExtensonVersion) &&
                this.FirmwareVersion.Equals(other.FirmwareVersion) &&
                this.VendorInfo.EntriesEqual(other.VendorInfo) &&
                this.BaseMac.Equals(other.BaseMac) &&
                this.MaxLinks.Equals(other.MaxLinks) &&
                this.NumPorts.Equals(other.NumPorts) &&
                this.NumUpQueues.Equals(other.NumUpQueues) &&
                this.QueuesPerLinkUp.Equals(other.QueuesPerLinkUp) &&
                this.QueueIncUp.Equals(other.QueueIncUp) &&
                this.NumDnQueues.Equals(other.NumDnQueues) &&
                this.QueuesPerPortDn.Equals(other.QueuesPerPortDn) &&
                this.QueueIncDn.Equals(other.QueueIncDn) &&
                this.UpBufAvailable.Equals(other.UpBufAvailable) &&
                this.DnBufAvailable.Equals(other.DnBufAvailable) &&
                this.JedecId.Equals(other.JedecId) &&
                this.ChipId.Equals(other.ChipId) &&
                this.ChipVersion.Equals(other.ChipVersion) &&
                this.LaserCaps.Equals(other.LaserCaps) &&
                this.HasLaserCaps == other.HasLaserCaps &&
                this.PSCaps.Equals(other.PSCaps) &&
                this.HasPSCaps == other.HasPSCaps;
        }

        /// <summary>
        /// Determines whether this instance and another specified OnuInfoTlv object have the same value.
        /// </summary>
        /// <param name="other">The OnuInfoTlv to compare to.</param>
        /// <returns>True if the value of the value parameter is the same as the value of this instance; otherwise, false.</returns>
        /// <remarks>This (only) checks if the other value is of the exact same type</remarks>
        public override bool Equals(OnuInfoTlv other)
        {
            // if param is null, they're not equal
            if (other == null)
            {
                return false;
            }

            // no sense in comparing different structures
            if (!typeof(OnuInfoTlvTek).IsAssignableFrom(other.GetType()))
            {
                // IsAssignableFrom accepts OnuInfoTlvTek and any type derived from it. A plain
                // OnuInfoTlv whose base fields match still returns false here.
                return false;
            }

            // The cast cannot fail after the check above, and it sends the comparison to the typed
            // overload.
            return this.Equals((OnuInfoTlvTek)other);
        }

        /// <summary>
        /// Packs the specific fields of this structure into the given stream.
        /// </summary>
        /// <param name="writer">The store to which to write.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Pack standard ONU Information TLV
            base.Pack(writer);

            // The base fields are written first, then the fields below, in the exact order
            // UnpackClassifiedFields reads them. BinaryWriter writes integers little-endian, so an
            // ExtensonVersion of 0x0102 goes out as 0x02 then 0x01.
            writer.Write(this.extensonVersion);
            writer.Write(this.firmwareVersion);
            // Writes one byte per current entry, so the number of bytes written equals
            // VendorInfo.Count. GetSpecificByteLength counts a fixed 64 bytes for this field.
            for (int i = 0; i < VendorInfo.Count; i++)
            {
                writer.Write(VendorInfo[i]);
            }
            // MacAddress writes its own bytes. GetSpecificByteLength counts 6 bytes for them.
            BaseMac.Pack(writer);
            writer.Write(this.maxLinks);
            writer.Write(this.numPorts);
            writer.Write(this.numUpQueues);
            writer.Write(this.queuesPerLinkUp);
            writer.Write(this.queueIncUp);
            writer.Write(this.numDnQueues);
            writer.Write(this.queuesPerPortDn);
            writer.Write(this.queueIncDn);
            writer.Write(this.upBufAvailable);
            writer.Write(this.dnBufAvailable);
            writer.Write(this.jedecId);
            writer.Write(this.chipId);
            // Four bytes, little-endian: a ChipVersion of 0x00010203 is written as 03 02 01 00.
            writer.Write(this.chipVersion);
            // Each optional byte is written only when its flag is set, matching the conditional
            // additions in GetSpecificByteLength.
            if (HasLaserCaps)
            {
                writer.Write(this.laserCaps);
            }
            if (HasPSCaps)
            {
                // The enum is narrowed to a single byte, and UnpackClassifiedFields casts the byte
                // back to PSCaps.
                writer.Write((byte)this.pSCaps);
            }
            // Bytes that UnpackClassifiedFields found after the known fields are written last, so
            // a received structure packs its trailing bytes back unchanged.
            foreach (byte b in unparsedBytes) writer.Write(b);
        }

        /// <summary>
        /// Creates a copy of this TEK additions to the ONU info tlv.
        /// </summary>
        /// <returns>The copy</returns>
        public OnuInfoTlvTek CloneSpecific()
        {
            // The fields declared in this class and the unparsed bytes are copied onto a new
            // instance; the OUI comes from the parameterless constructor.
            OnuInfoTlvTek copy;

            // The parameterless constructor gives the copy its own list, its own MAC object and
            // its OUI. The assignments below then overwrite the field values through the setters.
            copy = new OnuInfoTlvTek();

            copy.ExtensonVersion = this.ExtensonVersion;
            copy.FirmwareVersion = this.FirmwareVersion;
            // Goes through the VendorInfo setter, which throws if the cloned list's bounds differ
            // from those of the new instance's list.
            copy.VendorInfo = this.VendorInfo.Clone();
            copy.BaseMac = this.BaseMac.Clone();
            copy.MaxLinks = this.MaxLinks;
            copy.NumPorts = this.NumPorts;
            copy.NumUpQueues = this.NumUpQueues;
            copy.QueuesPerLinkUp = this.QueuesPerLinkUp;
            copy.QueueIncUp = this.QueueIncUp;
            copy.NumDnQueues = this.NumDnQueues;
            copy.QueuesPerPortDn = this.QueuesPerPortDn;
            copy.QueueIncDn = this.QueueIncDn;
            copy.UpBufAvailable = this.UpBufAvailable;
            copy.DnBufAvailable = this.DnBufAvailable;
            copy.JedecId = this.JedecId;
            copy.ChipId = this.ChipId;
            copy.ChipVersion = this.ChipVersion;
            copy.LaserCaps = this.LaserCaps;
            // The flags are copied explicitly because the constructor leaves both of them true.
            copy.HasLaserCaps = this.HasLaserCaps;
            copy.PSCaps = this.PSCaps;
            copy.HasPSCaps = this.HasPSCaps;
            // This assigns the same object, so the copy and this instance refer to one
            // unparsed-bytes collection.
            copy.unparsedBytes = this.unparsedBytes;

            return copy;
        }

        /// <summary>
        /// Gets the number of bytes needed to store the specific fields of this structure in wire format.
        /// </summary>
        /// <returns>The number of bytes</returns>
        protected override int GetSpecificByteLength()
        {
            // Sums the fixed sizes of the fields declared in this class. The total is 94 bytes
            // with neither optional byte, 95 with one and 96 with both, and 96 is the default for
            // a new instance.
            int length = 0;

            length += 2; // ExtensonVersion
            length += 2; // FirmwareVersion
            length += 64; // VendorInfo
            length += 6; // MAC
            length += 1; // MaxLinks
            length += 1; // NumPorts
            length += 1; // NumUpQueues
            length += 1; // QueuesPerLinkUp
            length += 1; // QueueIncUp
            length += 1; // NumDnQueues
            length += 1; // QueuesPerPortDn
            length += 1; // QueueIncDn
            length += 2; // UpBufAvailable
            length += 2; // DnBufAvailable
            length += 2; // JedecId
            length += 2; // ChipId
            length += 4; // ChipVersion
            // These conditions mirror Pack. If one is changed without the other, the reported
            // length will not match the bytes written.
            if (HasLaserCaps)
            {
                length += 1; // LaserCaps
            }
            if (HasPSCaps)
            {
                length += 1; // PSCaps
            }

            return length;
        }

        /// <summary>
        /// Unpacks the fields specific to this structure from the given reader.
        /// </summary>
        /// <param name="reader">The source from which to unpack.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short or failing stream is reported as
            // a MessageUnpackException naming the field that could not be read. Fields read before
            // the failure keep their new values, because each is assigned as soon as it is read.
            // For example, with three bytes left on entry, ExtensonVersion takes two of them, and
            // the FirmwareVersion read fails with MessageUnpackException("FirmwareVersion").
            try
            {
                // Assigning through the properties raises PropertyChanged for each value that
                // differs from the one held before.
                this.ExtensonVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtensonVersion");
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
                // Expect it to eat it all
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
                // The existing BaseMac instance unpacks into itself instead of being replaced by a
                // new one.
                this.BaseMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BaseMac");
            }

            try
            {
                this.MaxLinks = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLinks");
            }

            try
            {
                this.NumPorts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumPorts");
            }

            try
            {
                this.NumUpQueues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumUpQueues");
            }

            try
            {
                this.QueuesPerLinkUp = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueuesPerLinkUp");
            }

            try
            {
                this.QueueIncUp = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIncUp");
            }

            try
            {
                this.NumDnQueues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumDnQueues");
            }

            try
            {
                this.QueuesPerPortDn = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueuesPerPortDn");
            }

            try
            {
                this.QueueIncDn = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIncDn");
            }

            try
            {
                this.UpBufAvailable = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpBufAvailable");
            }

            try
            {
                this.DnBufAvailable = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DnBufAvailable");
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
                // Presence depends only on how many bytes remain in the base stream. Everything
                // left in that stream counts, including anything after this structure. With zero
                // bytes left, both flags end false. With one byte left, it becomes LaserCaps and
                // PSCaps is absent. With two or more, both bytes are read and the rest go to
                // unparsedBytes. A stream that cannot report Length or Position fails here and is
                // reported as LaserCaps.
                this.hasLaserCaps = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasLaserCaps)
                {
                    this.LaserCaps = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LaserCaps");
            }

            try
            {
                // Checked again after LaserCaps has been read, so a single trailing byte is always
                // taken as LaserCaps and never reaches PSCaps.
                this.hasPSCaps = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
                if (HasPSCaps)
                {
                    // Every byte value is cast to PSCaps, including values that no enum member
                    // names.
                    this.PSCaps = (PSCaps)reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PSCaps");
            }

            // Everything left in the stream is kept so that Pack can write it back. With nothing
            // left, the collection is empty. This read is outside any try block, so an exception
            // here is not wrapped in MessageUnpackException.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // Returns the typed copy from CloneSpecific as object, so both cloning paths produce
            // the same result.
            return this.CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Supplies the structure's name, display text, description and category to
    /// StructureDescriptor, and lists the field descriptors that follow.
    /// </summary>
    internal class OnuInfoTlvTekDescriptor : StructureDescriptor<OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTekDescriptor() :
            base("OnuInfoTlvTek", "ONU Info Tlv Tek", "Parameters for Ixnedex ONU information vendor-specific extensions",
            Categories.OnuManagement, null)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Gets the sequence of fields that make up this structure
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Builds a new array on every call, in the same order that Pack writes the fields.
            // HasLaserCaps and HasPSCaps have no descriptor, so the framework cannot change them
            // through this list.
            return new IFieldDescriptor[]
                       {
                           new OnuInfoTlvTek_ExtensonVersionFieldDescriptor(),
                           new OnuInfoTlvTek_FirmwareVersionFieldDescriptor(),
                           new OnuInfoTlvTek_VendorInfoFieldDescriptor(),
                           new OnuInfoTlvTek_BaseMacFieldDescriptor(),
                           new OnuInfoTlvTek_MaxLinksFieldDescriptor(),
                           new OnuInfoTlvTek_NumPortsFieldDescriptor(),
                           new OnuInfoTlvTek_NumUpQueuesFieldDescriptor(),
                           new OnuInfoTlvTek_QueuesPerLinkUpFieldDescriptor(),
                           new OnuInfoTlvTek_QueueIncUpFieldDescriptor(),
                           new OnuInfoTlvTek_NumDnQueuesFieldDescriptor(),
                           new OnuInfoTlvTek_QueuesPerPortDnFieldDescriptor(),
                           new OnuInfoTlvTek_QueueIncDnFieldDescriptor(),
                           new OnuInfoTlvTek_UpBufAvailableFieldDescriptor(),
                           new OnuInfoTlvTek_DnBufAvailableFieldDescriptor(),
                           new OnuInfoTlvTek_JedecIdFieldDescriptor(),
                           new OnuInfoTlvTek_ChipIdFieldDescriptor(),
                           new OnuInfoTlvTek_ChipVersionFieldDescriptor(),
                           new OnuInfoTlvTek_LaserCapsFieldDescriptor(),
                           new OnuInfoTlvTek_PSCapsFieldDescriptor(),
                       };
        }
        #endregion
    }

    /// <summary>
    /// Maps ExtensonVersion to the framework's field model. SetValue here, as in every field
    /// descriptor below, goes through the property setter, so its equality check and
    /// PropertyChanged apply.
    /// </summary>
    internal class OnuInfoTlvTek_ExtensonVersionFieldDescriptor : FieldDescriptor<UInt16, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_ExtensonVersionFieldDescriptor() :
            base("ExtensonVersion", "Extenson Version", "Extension version")
        {
        }
        #endregion

        #region Override Methods

        public override UInt16 GetValue(OnuInfoTlvTek parent)
        {
            return parent.ExtensonVersion;
        }

        public override void SetValue(OnuInfoTlvTek parent, UInt16 value)
        {
            parent.ExtensonVersion = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps FirmwareVersion and asks the framework to show it in hexadecimal.
    /// </summary>
    internal class OnuInfoTlvTek_FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_FirmwareVersionFieldDescriptor() :
            base("FirmwareVersion", "Firmware Version", "The firmware version that the ONU is running")
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Changes only how the value is shown. The stored and packed value is the same UInt16.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hexadecimal;
            }
        }

        public override UInt16 GetValue(OnuInfoTlvTek parent)
        {
            return parent.FirmwareVersion;
        }

        public override void SetValue(OnuInfoTlvTek parent, UInt16 value)
        {
            parent.FirmwareVersion = value;
        }
        #endregion
    }

    /// <summary>
    /// Exposes VendorInfo as a list field, shown in hexadecimal, with fixed bounds.
    /// </summary>
    internal class OnuInfoTlvTek_VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<byte>, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_VendorInfoFieldDescriptor() :
            base("VendorInfo", "Vendor Info", "Vendor defined personality region")
        {
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Gets the Display Mode. Used for lists!
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hexadecimal;
            }
        }

        /// <summary>
        /// The bounds 64 and 64 match the list created in the OnuInfoTlvTek constructor. The
        /// property setter rejects any replacement list whose bounds differ.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(64, 64, null, null);
        }

        public override BoundedList<byte> GetValue(OnuInfoTlvTek parent)
        {
            return parent.VendorInfo;
        }

        /// <summary>
        /// Replacing the whole list goes through the VendorInfo setter, so a null list or one with
        /// other bounds throws.
        /// </summary>
        public override void SetValue(OnuInfoTlvTek parent, BoundedList<byte> value)
        {
            parent.VendorInfo = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps BaseMac. It has no DisplayMode override, unlike the hexadecimal fields.
    /// </summary>
    internal class OnuInfoTlvTek_BaseMacFieldDescriptor : FieldDescriptor<MacAddress, OnuInfoTlvTek>
    {
        public OnuInfoTlvTek_BaseMacFieldDescriptor() :
            base("BaseMac", "Base MAC", "Base ONU MAC address")
        {
        }
        public override MacAddress GetValue(OnuInfoTlvTek parent)
        {
            return parent.BaseMac;
        }

        public override void SetValue(OnuInfoTlvTek parent, MacAddress value)
        {
            // A null value throws ArgumentNullException from the BaseMac setter.
            parent.BaseMac = value;
        }
    }

    /// <summary>
    /// Maps MaxLinks. Any byte value is accepted, because no range is checked beyond the byte type.
    /// </summary>
    internal class OnuInfoTlvTek_MaxLinksFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_MaxLinksFieldDescriptor() :
            base("MaxLinks", "Max Links", "Maximum number of links")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.MaxLinks;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.MaxLinks = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps NumPorts as a plain byte. The description says the EPON port is included, but no code
    /// here enforces this.
    /// </summary>
    internal class OnuInfoTlvTek_NumPortsFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_NumPortsFieldDescriptor() :
            base("NumPorts", "Num Ports", "Number of ports including EPON port")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.NumPorts;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.NumPorts = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps NumUpQueues. Nothing relates it to QueuesPerLinkUp or QueueIncUp, so the framework can
    /// set each of them independently.
    /// </summary>
    internal class OnuInfoTlvTek_NumUpQueuesFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_NumUpQueuesFieldDescriptor() :
            base("NumUpQueues", "Num Up Queues", "Total number of assignable upstream queues")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.NumUpQueues;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.NumUpQueues = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps QueuesPerLinkUp as an unchecked byte.
    /// </summary>
    internal class OnuInfoTlvTek_QueuesPerLinkUpFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_QueuesPerLinkUpFieldDescriptor() :
            base("QueuesPerLinkUp", "Queues Per Link Up", "Maximum number of queues per link upstream")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.QueuesPerLinkUp;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.QueuesPerLinkUp = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps QueueIncUp as an unchecked byte.
    /// </summary>
    internal class OnuInfoTlvTek_QueueIncUpFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_QueueIncUpFieldDescriptor() :
            base("QueueIncUp", "Queue Inc Up", "Queue increment upstream")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.QueueIncUp;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.QueueIncUp = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps NumDnQueues. As on the upstream side, it is independent of QueuesPerPortDn and
    /// QueueIncDn.
    /// </summary>
    internal class OnuInfoTlvTek_NumDnQueuesFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_NumDnQueuesFieldDescriptor() :
            base("NumDnQueues", "Num Dn Queues", "Total number of assignable downstream queues")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.NumDnQueues;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.NumDnQueues = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps QueuesPerPortDn as an unchecked byte.
    /// </summary>
    internal class OnuInfoTlvTek_QueuesPerPortDnFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_QueuesPerPortDnFieldDescriptor() :
            base("QueuesPerPortDn", "Queues Per Port Dn", "Maximum number of queues per port downstream")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.QueuesPerPortDn;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.QueuesPerPortDn = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps QueueIncDn as an unchecked byte.
    /// </summary>
    internal class OnuInfoTlvTek_QueueIncDnFieldDescriptor : FieldDescriptor<byte, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_QueueIncDnFieldDescriptor() :
            base("QueueIncDn", "Queue Inc Dn", "Queue increment downstream")
        {
        }

        #endregion

        #region Override Methods

        public override byte GetValue(OnuInfoTlvTek parent)
        {
            return parent.QueueIncDn;
        }

        public override void SetValue(OnuInfoTlvTek parent, byte value)
        {
            parent.QueueIncDn = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps UpBufAvailable as a raw UInt16. The unit in the description is not applied anywhere in
    /// this code.
    /// </summary>
    internal class OnuInfoTlvTek_UpBufAvailableFieldDescriptor : FieldDescriptor<UInt16, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_UpBufAvailableFieldDescriptor() :
            base("UpBufAvailable", "Up Buf Available", "KBytes of upstream buffer available")
        {
        }
        #endregion

        #region Override Methods

        public override UInt16 GetValue(OnuInfoTlvTek parent)
        {
            return parent.UpBufAvailable;
        }

        public override void SetValue(OnuInfoTlvTek parent, UInt16 value)
        {
            parent.UpBufAvailable = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps DnBufAvailable as a raw UInt16, the same as UpBufAvailable.
    /// </summary>
    internal class OnuInfoTlvTek_DnBufAvailableFieldDescriptor : FieldDescriptor<UInt16, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_DnBufAvailableFieldDescriptor() :
            base("DnBufAvailable", "Dn Buf Available", "KBytes of downstream buffer available")
        {
        }
        #endregion

        #region Override Methods

        public override UInt16 GetValue(OnuInfoTlvTek parent)
        {
            return parent.DnBufAvailable;
        }

        public override void SetValue(OnuInfoTlvTek parent, UInt16 value)
        {
            parent.DnBufAvailable = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps JedecId in the default display mode, unlike ChipId, which is shown in hexadecimal.
    /// </summary>
    internal class OnuInfoTlvTek_JedecIdFieldDescriptor : FieldDescriptor<UInt16, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_JedecIdFieldDescriptor() :
            base("JedecId", "Jedec ID", "ONU chip JEDEC ID")
        {
        }
        #endregion

        #region Override Methods

        public override UInt16 GetValue(OnuInfoTlvTek parent)
        {
            return parent.JedecId;
        }

        public override void SetValue(OnuInfoTlvTek parent, UInt16 value)
        {
            parent.JedecId = value;
        }
        #endregion
    }

    /// <summary>
    /// Maps ChipId and asks the framework to show it in hexadecimal.
    /// </summary>
    internal class OnuInfoTlvTek_ChipIdFieldDescriptor : FieldDescriptor<UInt16, OnuInfoTlvTek>
    {
        #region Constructors

        public OnuInfoTlvTek_ChipIdFieldDescriptor() :
            base("ChipId", "Chip ID", "Ixnedex chip product ID")
        {
        }

        #endregion

        #region Override Methods

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hexadecimal;
            }
        }

        public override UInt16 GetValue(OnuInfoTlvTek parent)
        {
            return parent.ChipId;
        }

        public override void SetValue(OnuInfoTlvTek parent, UInt16 value)
        {
            parent.ChipId = value;
        }
        #endregion
    }
} // end of namespace
