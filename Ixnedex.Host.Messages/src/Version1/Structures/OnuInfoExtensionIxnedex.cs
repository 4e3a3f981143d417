/*
 * Models a vendor-specific ONU information extension and moves it between object form and a fixed
 * binary layout. Every public property setter except HasLaserCaps returns early when the new value
 * equals the current one, and otherwise stores it and raises PropertyChanged. Pack writes the base
 * part and then this type's fields in one fixed order. UnpackClassifiedFields reads this type's
 * fields back in that same order, and GetSpecificByteLength must count the same bytes. The last
 * field, the laser capabilities byte, is optional: Pack and the length include it only while
 * HasLaserCaps is true, and unpacking sets HasLaserCaps from whether the stream has any byte left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using Ixnedex.Host.OltCommunication;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Two instances are equal only when the base part, every field including VendorInfo's entries,
    /// and the HasLaserCaps flag all match.
    /// </summary>
    public class OnuInfoExtensionIxnedex : OnuInfoExtension, IEquatable<OnuInfoExtensionIxnedex>
    {
        /// <summary>
        /// Assigns fields directly rather than through the setters, so construction raises no
        /// PropertyChanged and skips the setters' null and bounds checks.
        /// </summary>
        public OnuInfoExtensionIxnedex()
        {
            firmwareVersion = 0;
            // The bounds 64 and 64 become the only bounds the VendorInfo setter accepts, since it
            // compares any new list's MinimumEntries and MaximumEntries against this list;
            // GetSpecificByteLength also counts 64 bytes for this field.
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
            laserCaps = OnuLaserCapabilities.None;
            // This writes the base property directly, because the overriding Extensions setter
            // never stores a value and throws for anything other than Ixnedex.
            base.Extensions = OnuInfoExtensionType.Ixnedex;
        }

        /// <summary>
        /// Runs the default constructor first so vendorInfo and baseMac exist, then assigns every
        /// value through the property setters. Arguments equal to the defaults, such as a zero
        /// maxLinks, raise no PropertyChanged because the setter sees no change. HasLaserCaps is
        /// not a parameter and stays true.
        /// </summary>
        public OnuInfoExtensionIxnedex(ushort firmwareVersion, IList<byte> vendorInfo, MacAddress baseMac, byte maxLinks, byte numPorts, byte numUpQueues, byte queuesPerLinkUp, byte queueIncUp, byte numDnQueues, byte queuesPerPortDn, byte queueIncDn, ushort upBufAvailable, ushort dnBufAvailable, ushort jedecId, ushort chipId, uint chipVersion, OnuLaserCapabilities laserCaps)
            : this()
        {
            this.FirmwareVersion = firmwareVersion;
            // Fills the list created by this() through SetEntries instead of assigning a new list,
            // so the VendorInfo setter's bounds check is not involved and the list instance stays
            // the one built with bounds 64 and 64.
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
        }

        private ushort firmwareVersion;
        public ushort FirmwareVersion
        {
            get { return firmwareVersion; }
            set
            {
                // Equal values return before the store, so PropertyChanged fires only on a real
                // change; the other value-typed setters below follow the same pattern.
                if (value == this.FirmwareVersion)
                {
                    return;
                }

                this.firmwareVersion = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FirmwareVersion"));
            }

        }

        private BoundedList<byte> vendorInfo;
        public BoundedList<byte> VendorInfo
        {
            get { return vendorInfo; }
            set
            {
                // The same-value check runs first, then null, then bounds; the null check has to
                // come before the bounds check because that check reads value.MinimumEntries.
                if (value == this.VendorInfo)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != vendorInfo.MinimumEntries || value.MaximumEntries != vendorInfo.MaximumEntries)
                {
                    // Only bounds are compared, not contents: a list with bounds 0 and 64 is
                    // rejected even when it holds exactly 64 bytes.
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.vendorInfo = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("VendorInfo"));
            }

        }

        private MacAddress baseMac;
        public MacAddress BaseMac
        {
            get { return baseMac; }
            set
            {
                // A null MAC is refused because Pack, Equals and CloneSpecific call methods on
                // BaseMac without a null check.
                if (value == this.BaseMac)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.baseMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BaseMac"));
            }

        }

        private byte maxLinks;
        public byte MaxLinks
        {
            get { return maxLinks; }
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

        private byte numPorts;
        public byte NumPorts
        {
            get { return numPorts; }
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

        private byte numUpQueues;
        public byte NumUpQueues
        {
            get { return numUpQueues; }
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

        private byte queuesPerLinkUp;
        public byte QueuesPerLinkUp
        {
            get { return queuesPerLinkUp; }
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

        private byte queueIncUp;
        public byte QueueIncUp
        {
            get { return queueIncUp; }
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

        private byte numDnQueues;
        public byte NumDnQueues
        {
            get { return numDnQueues; }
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

        private byte queuesPerPortDn;
        public byte QueuesPerPortDn
        {
            get { return queuesPerPortDn; }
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

        private byte queueIncDn;
        public byte QueueIncDn
        {
            get { return queueIncDn; }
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

        private ushort upBufAvailable;
        public ushort UpBufAvailable
        {
            get { return upBufAvailable; }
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

        private ushort dnBufAvailable;
        public ushort DnBufAvailable
        {
            get { return dnBufAvailable; }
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

        private ushort jedecId;
        public ushort JedecId
        {
            get { return jedecId; }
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

        private ushort chipId;
        public ushort ChipId
        {
            get { return chipId; }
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

        private uint chipVersion;
        public uint ChipVersion
        {
            get { return chipVersion; }
            set
            {
                if (value == this.ChipVersion)
                {
                    return;
                }

                this.chipVersion = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ChipVersion"));
            }

        }

        private OnuLaserCapabilities laserCaps;
        public OnuLaserCapabilities LaserCaps
        {
            get { return laserCaps; }
            set
            {
                if (value == this.LaserCaps)
                {
                    return;
                }

                this.laserCaps = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LaserCaps"));
            }

        }

        /// <summary>
        /// Starts true, so a newly built record packs the laser byte; UnpackClassifiedFields
        /// overwrites it from the stream. Unlike the other properties, its setter raises no
        /// PropertyChanged.
        /// </summary>
        private bool hasLaserCaps = true;
        public bool HasLaserCaps
        {
            get { return hasLaserCaps; }
            set { hasLaserCaps = value; }
        }

        /// <summary>
        /// The classifier is fixed for this type. The setter accepts Ixnedex as a no-op and throws
        /// for any other value, so callers setting the base type's property cannot reclassify it.
        /// </summary>
        public override OnuInfoExtensionType Extensions
        {
            get
            {
                return base.Extensions;
            }
            set
            {
                if (value != OnuInfoExtensionType.Ixnedex)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Ixnedex");
                }
            }
        }


        #region IEquatable<OnuInfoExtensionIxnedex> Members

        public bool Equals(OnuInfoExtensionIxnedex other)
        {
            if (other == null)
            {
                return false;
            }

            // VendorInfo is compared with EntriesEqual rather than Equals. LaserCaps is compared
            // even when HasLaserCaps is false, and HasLaserCaps itself is compared, so a record
            // unpacked without the trailing byte differs from an otherwise identical one that has
            // it.
            return base.Equals(other) && FirmwareVersion.Equals(other.FirmwareVersion) && VendorInfo.EntriesEqual(other.VendorInfo) && BaseMac.Equals(other.BaseMac) && MaxLinks.Equals(other.MaxLinks) && NumPorts.Equals(other.NumPorts) && NumUpQueues.Equals(other.NumUpQueues) && QueuesPerLinkUp.Equals(other.QueuesPerLinkUp) && QueueIncUp.Equals(other.QueueIncUp) && NumDnQueues.Equals(other.NumDnQueues) && QueuesPerPortDn.Equals(other.QueuesPerPortDn) && QueueIncDn.Equals(other.QueueIncDn) && UpBufAvailable.Equals(other.UpBufAvailable) && DnBufAvailable.Equals(other.DnBufAvailable) && JedecId.Equals(other.JedecId) && ChipId.Equals(other.ChipId) && ChipVersion.Equals(other.ChipVersion) && LaserCaps.Equals(other.LaserCaps) && HasLaserCaps.Equals(other.HasLaserCaps);
        }

        #endregion

        #region IEquatable<OnuInfoExtension> Members

        public override bool Equals(OnuInfoExtension other)
        {
            // IsAssignableFrom accepts this type and any type derived from it; null or any other
            // extension type returns false before the cast, so the cast cannot fail.
            if (other == null || !typeof(OnuInfoExtensionIxnedex).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return this.Equals((OnuInfoExtensionIxnedex)other);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
            // The order of writes below must match UnpackClassifiedFields and the sum in
            // GetSpecificByteLength. BinaryWriter writes the ushort and uint fields little-endian,
            // and BinaryReader reads them back the same way.
            base.Pack(writer);

            writer.Write(FirmwareVersion);

            // Writes one byte per entry, VendorInfo.Count bytes in all, while
            // GetSpecificByteLength counts 64 for this field.
            for (int i = 0; i < VendorInfo.Count; i++)
            {
                writer.Write(VendorInfo[i]);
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
            // The cast to byte makes exactly one byte be written for the enum; when HasLaserCaps
            // is false the record ends after ChipVersion.
            if (this.HasLaserCaps)
            {
                writer.Write((byte)this.LaserCaps);
            }
        }

        public OnuInfoExtensionIxnedex CloneSpecific()
        {
            // Starts from a default instance and copies through the setters, so each copied value
            // still passes the setters' checks; VendorInfo's clone is rejected by the bounds check
            // unless it keeps bounds 64 and 64.
            OnuInfoExtensionIxnedex newStructure = new OnuInfoExtensionIxnedex();
            newStructure.FirmwareVersion = this.FirmwareVersion;
            newStructure.VendorInfo = this.VendorInfo.Clone();
            newStructure.BaseMac = this.BaseMac.Clone();
            newStructure.MaxLinks = this.MaxLinks;
            newStructure.NumPorts = this.NumPorts;
            newStructure.NumUpQueues = this.NumUpQueues;
            newStructure.QueuesPerLinkUp = this.QueuesPerLinkUp;
            newStructure.QueueIncUp = this.QueueIncUp;
            newStructure.NumDnQueues = this.NumDnQueues;
            newStructure.QueuesPerPortDn = this.QueuesPerPortDn;
            newStructure.QueueIncDn = this.QueueIncDn;
            newStructure.UpBufAvailable = this.UpBufAvailable;
            newStructure.DnBufAvailable = this.DnBufAvailable;
            newStructure.JedecId = this.JedecId;
            newStructure.ChipId = this.ChipId;
            newStructure.ChipVersion = this.ChipVersion;
            newStructure.LaserCaps = this.LaserCaps;
            // Copied so the clone packs the same optional byte; Equals also compares this flag.
            newStructure.HasLaserCaps = this.HasLaserCaps;
            return newStructure;
        }
    
        protected override int GetSpecificByteLength()
        {
            // Mirrors Pack field by field. Worked total: 2 (firmware) + 64 (vendor info) + 6 (MAC)
            // + 8 single bytes + 4 ushorts at 2 each + 4 (chip version) = 92, or 93 when
            // HasLaserCaps adds the laser byte.
            int length = 0;
            length += sizeof(ushort);
            length += 64;
            length += 6;
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(ushort);
            length += sizeof(uint);
            if (this.HasLaserCaps)
            {
                length += sizeof(byte);
            }
            
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Fields are read in Pack's order, each wrapped so that a failure surfaces as a
            // MessageUnpackException carrying the field name. Fields read before the failure keep
            // their new values, leaving the record partly updated. Values go through the setters,
            // so each changed field raises PropertyChanged.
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
                // Overwrites the existing list entry by entry, reading VendorInfo.Count bytes; the
                // list instance and its bounds are not replaced.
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
                // BaseMac unpacks into its existing instance rather than being replaced by a new
                // one.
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
                // The optional byte is taken as present exactly when the stream has at least one
                // unread byte. With 1 byte left, HasLaserCaps becomes true and that byte is read;
                // with 0 left, it becomes false and LaserCaps keeps its previous value. The check
                // counts every remaining byte in the whole stream. A stream that cannot report
                // Length or Position throws here, which is reported as a LaserCaps unpack failure.
                this.hasLaserCaps = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (this.HasLaserCaps)
                {
                    LaserCaps = (OnuLaserCapabilities) reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LaserCaps");
            }
        }
        
        public override object Clone()
        {
            // Returns the typed copy from CloneSpecific as object to satisfy the overridden Clone
            // signature.
            return CloneSpecific();
        }
    }
}
