/*
 * Holds the Ixnedex-specific fields of a legacy ONU info extension and converts them to and from a
 * fixed binary layout. Each field setter returns early on a value equal to the current one and
 * otherwise raises PropertyChanged, so the parameterized constructor, cloning and unpacking all
 * notify listeners through the same setters. Pack writes the base part first and then each field
 * in declaration order. GetSpecificByteLength counts those bytes: 92 without the trailing
 * LaserCaps byte and 93 with it. UnpackClassifiedFields reads the fields back in the same order
 * and decides HasLaserCaps from whether any byte is left in the stream. Equals and CloneSpecific
 * cover every field, including that flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{

    #region Structures

    /// <summary>
    /// Equality is field by field: the IEquatable Equals and the base-typed override both end in
    /// the same typed comparison.
    /// </summary>
    public class LegacyOnuInfoExtensionIxnedex : LegacyOnuInfoExtension, IEquatable<LegacyOnuInfoExtensionIxnedex>
    {
        #region Constructors

        /// <summary>
        /// Every field starts at zero and VendorInfo is bounded to exactly 64 entries. The
        /// classifier is fixed to Ixnedex here because the overriding Extensions setter refuses
        /// every assignment and never stores one.
        /// </summary>
        public LegacyOnuInfoExtensionIxnedex()
        {
            // The default constructor assigns the backing fields directly, so building an instance
            // raises no PropertyChanged.
            _firmwareVersion = 0x00;
            // Both bounds are 64, the same width GetSpecificByteLength counts for VendorInfo and
            // the descriptor reports as its list bounds.
            _vendorInfo = new BoundedList<byte>(64, 64);
            _baseMac = new Utilities.MacAddress();
            _maxLinks = 0x00;
            _numPorts = 0x00;
            _numUpQueues = 0x00;
            _queuesPerLinkUp = 0x00;
            _queueIncUp = 0x00;
            _numDnQueues = 0x00;
            _queuesPerPortDn = 0x00;
            _queueIncDn = 0x00;
            _upBufAvailable = 0x0000;
            _dnBufAvailable = 0x0000;
            _jedecId = 0x0000;
            _chipId = 0x0000;
            _chipVersion = 0x00000000;
            _laserCaps = 0x00;
            base.Extensions = LegacyOnuInfoExtensions.Ixnedex;
        }

        /// <summary>
        /// Chains to the default constructor first, so the 64-entry VendorInfo list and the
        /// classifier exist before any setter runs. vendorInfo is copied into that existing list by
        /// SetEntries rather than replacing it. HasLaserCaps keeps its default of true.
        /// </summary>
        public LegacyOnuInfoExtensionIxnedex(ushort firmwareVersion, IList<byte> vendorInfo, Utilities.MacAddress baseMac, byte maxLinks, byte numPorts, byte numUpQueues, byte queuesPerLinkUp, byte queueIncUp, byte numDnQueues, byte queuesPerPortDn, byte queueIncDn, ushort upBufAvailable, ushort dnBufAvailable, ushort jedecId, ushort chipId, uint chipVersion, byte laserCaps)
            : this()
        {
            FirmwareVersion = firmwareVersion;
            VendorInfo.SetEntries(vendorInfo);
            BaseMac = baseMac;
            MaxLinks = maxLinks;
            NumPorts = numPorts;
            NumUpQueues = numUpQueues;
            QueuesPerLinkUp = queuesPerLinkUp;
            QueueIncUp = queueIncUp;
            NumDnQueues = numDnQueues;
            QueuesPerPortDn = queuesPerPortDn;
            QueueIncDn = queueIncDn;
            UpBufAvailable = upBufAvailable;
            DnBufAvailable = dnBufAvailable;
            JedecId = jedecId;
            ChipId = chipId;
            ChipVersion = chipVersion;
            LaserCaps = laserCaps;
        }

        #endregion

        #region Properties

        public ushort FirmwareVersion
        {
            get { return _firmwareVersion; }
            set
            {
                // An equal value returns before notifying, so reassigning the current value raises
                // no PropertyChanged; the scalar setters below repeat this pattern.
                if (value == FirmwareVersion)
                {
                    return;
                }

                _firmwareVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersion"));
            }
        }

        public BoundedList<byte> VendorInfo
        {
            // Returns the held list itself, so entries changed through it reach this structure
            // without this setter running or PropertyChanged being raised.
            get { return _vendorInfo; }
            set
            {
                // Assigning the list already held returns before any check or notification.
                if (value == VendorInfo)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only a list with the same minimum and maximum as the current one (64 and 64 from
                // the constructor) is accepted, which keeps the bounds that GetSpecificByteLength
                // and the descriptor's list info assume.
                if ((value.MinimumEntries != _vendorInfo.MinimumEntries) || (value.MaximumEntries != _vendorInfo.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                _vendorInfo = value;

                OnPropertyChanged(new PropertyChangedEventArgs("VendorInfo"));
            }
        }

        public Utilities.MacAddress BaseMac
        {
            get { return _baseMac; }
            set
            {
                if (value == BaseMac)
                {
                    return;
                }

                // Null is refused because Pack, Equals and CloneSpecific call members on BaseMac
                // with no null test.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                _baseMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BaseMac"));
            }
        }

        public byte MaxLinks
        {
            get { return _maxLinks; }
            set
            {
                if (value == MaxLinks)
                {
                    return;
                }

                _maxLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLinks"));
            }
        }

        public byte NumPorts
        {
            get { return _numPorts; }
            set
            {
                if (value == NumPorts)
                {
                    return;
                }

                _numPorts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumPorts"));
            }
        }

        public byte NumUpQueues
        {
            get { return _numUpQueues; }
            set
            {
                if (value == NumUpQueues)
                {
                    return;
                }

                _numUpQueues = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumUpQueues"));
            }
        }

        public byte QueuesPerLinkUp
        {
            get { return _queuesPerLinkUp; }
            set
            {
                if (value == QueuesPerLinkUp)
                {
                    return;
                }

                _queuesPerLinkUp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueuesPerLinkUp"));
            }
        }

        public byte QueueIncUp
        {
            get { return _queueIncUp; }
            set
            {
                if (value == QueueIncUp)
                {
                    return;
                }

                _queueIncUp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueIncUp"));
            }
        }

        public byte NumDnQueues
        {
            get { return _numDnQueues; }
            set
            {
                if (value == NumDnQueues)
                {
                    return;
                }

                _numDnQueues = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumDnQueues"));
            }
        }

        public byte QueuesPerPortDn
        {
            get { return _queuesPerPortDn; }
            set
            {
                if (value == QueuesPerPortDn)
                {
                    return;
                }

                _queuesPerPortDn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueuesPerPortDn"));
            }
        }

        public byte QueueIncDn
        {
            get { return _queueIncDn; }
            set
            {
                if (value == QueueIncDn)
                {
                    return;
                }

                _queueIncDn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueIncDn"));
            }
        }

        public ushort UpBufAvailable
        {
            get { return _upBufAvailable; }
            set
            {
                if (value == UpBufAvailable)
                {
                    return;
                }

                _upBufAvailable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpBufAvailable"));
            }
        }

        public ushort DnBufAvailable
        {
            get { return _dnBufAvailable; }
            set
            {
                if (value == DnBufAvailable)
                {
                    return;
                }

                _dnBufAvailable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DnBufAvailable"));
            }
        }

        public ushort JedecId
        {
            get { return _jedecId; }
            set
            {
                if (value == JedecId)
                {
                    return;
                }

                _jedecId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JedecId"));
            }
        }

        public ushort ChipId
        {
            get { return _chipId; }
            set
            {
                if (value == ChipId)
                {
                    return;
                }

                _chipId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChipId"));
            }
        }

        public uint ChipVersion
        {
            get { return _chipVersion; }
            set
            {
                if (value == ChipVersion)
                {
                    return;
                }

                _chipVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChipVersion"));
            }
        }

        public byte LaserCaps
        {
            get { return _laserCaps; }
            set
            {
                if (value == LaserCaps)
                {
                    return;
                }

                _laserCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaserCaps"));
            }
        }

        /// <summary>
        /// Not a wire field but a switch: when it is true, Pack writes LaserCaps and the byte
        /// length grows by one. Its setter neither skips equal values nor raises PropertyChanged.
        /// </summary>
        public bool HasLaserCaps
        {
            get { return _hasLaserCaps; }
            set { _hasLaserCaps = value; }
        }

        /// <summary>
        /// Reads return the base classifier. Assigning Ixnedex is silently ignored and any other
        /// value throws, so the type and its classifier cannot diverge.
        /// </summary>
        public override LegacyOnuInfoExtensions Extensions
        {
            get { return base.Extensions; }
            set
            {
                if (value != LegacyOnuInfoExtensions.Ixnedex)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Ixnedex");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares the base part first, then each field in declaration order, and returns false at
        /// the first difference. VendorInfo is compared by its entries, not by reference.
        /// </summary>
        public bool Equals(LegacyOnuInfoExtensionIxnedex other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            if (!FirmwareVersion.Equals(other.FirmwareVersion))
            {
                return false;
            }

            if (!VendorInfo.EntriesEqual(other.VendorInfo))
            {
                return false;
            }

            if (!BaseMac.Equals(other.BaseMac))
            {
                return false;
            }

            if (!MaxLinks.Equals(other.MaxLinks))
            {
                return false;
            }

            if (!NumPorts.Equals(other.NumPorts))
            {
                return false;
            }

            if (!NumUpQueues.Equals(other.NumUpQueues))
            {
                return false;
            }

            if (!QueuesPerLinkUp.Equals(other.QueuesPerLinkUp))
            {
                return false;
            }

            if (!QueueIncUp.Equals(other.QueueIncUp))
            {
                return false;
            }

            if (!NumDnQueues.Equals(other.NumDnQueues))
            {
                return false;
            }

            if (!QueuesPerPortDn.Equals(other.QueuesPerPortDn))
            {
                return false;
            }

            if (!QueueIncDn.Equals(other.QueueIncDn))
            {
                return false;
            }

            if (!UpBufAvailable.Equals(other.UpBufAvailable))
            {
                return false;
            }

            if (!DnBufAvailable.Equals(other.DnBufAvailable))
            {
                return false;
            }

            if (!JedecId.Equals(other.JedecId))
            {
                return false;
            }

            if (!ChipId.Equals(other.ChipId))
            {
                return false;
            }

            if (!ChipVersion.Equals(other.ChipVersion))
            {
                return false;
            }

            if (!LaserCaps.Equals(other.LaserCaps))
            {
                return false;
            }

            // HasLaserCaps is compared as well, so two instances with equal LaserCaps still differ
            // when only one of them carries the optional byte.
            if (HasLaserCaps != other.HasLaserCaps)
            {
                return false;
            }
            return true;
        }

        public override bool Equals(LegacyOnuInfoExtension other)
        {
            // IsAssignableFrom accepts this type and any type derived from it. Null or any other
            // extension type is unequal before the typed comparison runs.
            if ((other == null) || (!typeof(LegacyOnuInfoExtensionIxnedex).IsAssignableFrom(other.GetType())))
            {
                return false;
            }

            return Equals((LegacyOnuInfoExtensionIxnedex)other);
        }

        /// <summary>
        /// Writes the base part, then the specific fields in the order UnpackClassifiedFields reads
        /// them. BinaryWriter writes multi-byte integers little-endian, so a FirmwareVersion of
        /// 0x1234 goes out as 0x34 then 0x12.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write(FirmwareVersion);
            // Every entry is written as one byte with no length prefix; the reader instead relies
            // on its own list's entry count.
            foreach (byte el in VendorInfo)
            {
                writer.Write(el);
            }

            BaseMac.Pack(writer);
            writer.Write(MaxLinks);
            writer.Write(NumPorts);
            writer.Write(NumUpQueues);
            writer.Write(QueuesPerLinkUp);
            writer.Write(QueueIncUp);
            writer.Write(NumDnQueues);
            writer.Write(QueuesPerPortDn);
            writer.Write(QueueIncDn);
            writer.Write(UpBufAvailable);
            writer.Write(DnBufAvailable);
            writer.Write(JedecId);
            writer.Write(ChipId);
            writer.Write(ChipVersion);
            // The optional byte goes out only when HasLaserCaps is set, matching the extra byte
            // GetSpecificByteLength adds in the same case.
            if (HasLaserCaps)
            {
                writer.Write(LaserCaps);
            }
        }

        /// <summary>
        /// Builds a fresh instance through the default constructor and copies each field through
        /// its setter, so fields still at zero raise no notification on the copy. VendorInfo and
        /// BaseMac receive their Clone results rather than the original references.
        /// </summary>
        public LegacyOnuInfoExtensionIxnedex CloneSpecific()
        {
            LegacyOnuInfoExtensionIxnedex result = new LegacyOnuInfoExtensionIxnedex();

            result.FirmwareVersion = FirmwareVersion;
            // This goes through the VendorInfo setter, so the cloned list must report the same
            // minimum and maximum or the assignment throws.
            result.VendorInfo = VendorInfo.Clone();
            result.BaseMac = BaseMac.Clone();
            result.MaxLinks = MaxLinks;
            result.NumPorts = NumPorts;
            result.NumUpQueues = NumUpQueues;
            result.QueuesPerLinkUp = QueuesPerLinkUp;
            result.QueueIncUp = QueueIncUp;
            result.NumDnQueues = NumDnQueues;
            result.QueuesPerPortDn = QueuesPerPortDn;
            result.QueueIncDn = QueueIncDn;
            result.UpBufAvailable = UpBufAvailable;
            result.DnBufAvailable = DnBufAvailable;
            result.JedecId = JedecId;
            result.ChipId = ChipId;
            result.ChipVersion = ChipVersion;
            result.LaserCaps = LaserCaps;
            // Copied last, and with no notification, since the HasLaserCaps setter raises none.
            result.HasLaserCaps = HasLaserCaps;

            return result;
        }


        /// <summary>
        /// Sums the fixed widths in Pack order: 2 + 64 + 6, then eight single bytes, then four
        /// two-byte fields, then 4, which gives 92. HasLaserCaps adds 1 for a total of 93. Any
        /// change to Pack needs the same change here.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 offset = 0;

            offset += 0x02;
            offset += 64; //VendorInfo
            offset += 0x06; //BaseMac
            offset += 0x01;
            offset += 0x01;
            offset += 0x01;
            offset += 0x01;
            offset += 0x01;
            offset += 0x01;
            offset += 0x01;
            offset += 0x01;
            offset += 0x02;
            offset += 0x02;
            offset += 0x02;
            offset += 0x02;
            offset += 0x04;
            if (HasLaserCaps)
            {
                offset += 0x01;
            }
            return offset;
        }

        /// <summary>
        ///   Reads the binary byte array data into the properties in the structure
        /// </summary>
        /// <param name = "reader">The binary byte array to read from</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each read sits in its own try block, so a failure such as the stream ending early
            // surfaces as a MessageUnpackException naming that field, and the caught exception is
            // not passed to it. Fields read before the failure keep their new values.
            try
            {
                FirmwareVersion = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FirmwareVersion");
            }

            try
            {
                // Reads one byte for each entry the list already holds and overwrites it in place,
                // so the list object and its bounds stay the same.
                for (int i = 0; i < VendorInfo.Count; i++)
                {
                    VendorInfo[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorInfo");
            }

            try
            {
                // BaseMac unpacks into the address it already holds, so no BaseMac PropertyChanged
                // is raised here.
                BaseMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BaseMac");
            }

            try
            {
                MaxLinks = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLinks");
            }

            try
            {
                NumPorts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumPorts");
            }

            try
            {
                NumUpQueues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumUpQueues");
            }

            try
            {
                QueuesPerLinkUp = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueuesPerLinkUp");
            }

            try
            {
                QueueIncUp = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIncUp");
            }

            try
            {
                NumDnQueues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumDnQueues");
            }

            try
            {
                QueuesPerPortDn = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueuesPerPortDn");
            }

            try
            {
                QueueIncDn = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIncDn");
            }

            try
            {
                UpBufAvailable = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpBufAvailable");
            }

            try
            {
                DnBufAvailable = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DnBufAvailable");
            }

            try
            {
                JedecId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JedecId");
            }

            try
            {
                ChipId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ChipId");
            }

            try
            {
                ChipVersion = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ChipVersion");
            }

            try
            {
                // The optional byte is detected from the stream itself. With at least one byte
                // left after ChipVersion, HasLaserCaps becomes true and that byte is read as
                // LaserCaps; with none left, it becomes false. Length and Position need a seekable
                // stream, and an exception from them is reported under LaserCaps.
                _hasLaserCaps = (reader.BaseStream.Length - reader.BaseStream.Position) >= 1;
                if (HasLaserCaps)
                {
                    LaserCaps = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LaserCaps");
            }
        }

        #region ICloneable

        /// <summary>
        /// The object-typed clone returns the same result as CloneSpecific.
        /// </summary>
        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion

        #endregion

        #region Fields

        private ushort _firmwareVersion;
        /// <summary>
        /// Created with both bounds at 64 by the constructor; the VendorInfo setter only accepts
        /// lists with those same bounds.
        /// </summary>
        private BoundedList<byte> _vendorInfo;
        private Utilities.MacAddress _baseMac;
        private byte _maxLinks;
        private byte _numPorts;
        private byte _numUpQueues;
        private byte _queuesPerLinkUp;
        private byte _queueIncUp;
        private byte _numDnQueues;
        private byte _queuesPerPortDn;
        private byte _queueIncDn;
        private ushort _upBufAvailable;
        private ushort _dnBufAvailable;
        private ushort _jedecId;
        private ushort _chipId;
        private uint _chipVersion;
        private byte _laserCaps;
        /// <summary>
        /// Starts true, so a new instance packs LaserCaps and measures 93 bytes until unpacking or
        /// a caller clears the flag.
        /// </summary>
        private bool _hasLaserCaps = true;

        #endregion
    }

    #endregion
}
