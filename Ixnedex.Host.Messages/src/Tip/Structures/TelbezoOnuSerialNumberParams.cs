/*
 * Keeps an ONU's serial-number data as change-notifying properties and converts it to and from a
 * fixed 38-byte layout. The constructor creates the three byte lists with equal minimum and
 * maximum sizes. Their setters accept a replacement only if it has the same bounds, so Pack,
 * Unpack and GetByteLength can rely on fixed counts. Unpack fills the existing lists and MAC
 * object in place and wraps each field's read, so a short or failing stream reports which field
 * broke. Clone builds a new object from clones of each list and of the MAC.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Utilities;

    /// <summary>
    /// TELBEZO ONU serial-number data packed in a fixed order: vendor ID, model, MAC, hardware version,
    /// software version.
    /// </summary>
    public class TelbezoOnuSerialNumberParams : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuSerialNumberParams>
    {
        /// <summary>
        /// The constructor sizes each byte list with min = max (4, 8 and 16 entries); the setters
        /// and the field descriptors' list info check against these bounds.
        /// </summary>
        private BoundedList<byte> vendorId;
        private uint onuModel;
        private MacAddress onuMac;
        private BoundedList<byte> hwVersion;
        private BoundedList<byte> swVersion;

        public TelbezoOnuSerialNumberParams()
        {
            vendorId = new BoundedList<byte>(4, 4);
            onuModel = 0;
            onuMac = new MacAddress();
            hwVersion = new BoundedList<byte>(8, 8);
            swVersion = new BoundedList<byte>(16, 16);
        }

        /// <summary>
        /// Copies the given entries into the lists made by the default constructor through
        /// SetEntries, so the list objects and their bounds are kept; OnuMac is assigned through
        /// its setter, which throws on null.
        /// </summary>
        public TelbezoOnuSerialNumberParams(System.Collections.Generic.IList<byte> vendorId, uint onuModel, MacAddress onuMac, System.Collections.Generic.IList<byte> hwVersion, System.Collections.Generic.IList<byte> swVersion) : this()
        {
            VendorId.SetEntries(vendorId);
            OnuModel = onuModel;
            OnuMac = onuMac;
            HwVersion.SetEntries(hwVersion);
            SwVersion.SetEntries(swVersion);
        }

        public BoundedList<byte> VendorId
        {
            get
            {
                return vendorId;
            }

            set
            {
                // Reassigning the same list returns before the checks and raises no event; a null
                // list or one with other bounds throws.
                if (value == VendorId) return;
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != vendorId.MinimumEntries || value.MaximumEntries != vendorId.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                vendorId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorId"));
            }
        }

        public uint OnuModel
        {
            get
            {
                return onuModel;
            }

            set
            {
                if (value == OnuModel) return;
                onuModel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuModel"));
            }
        }

        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }

            set
            {
                // Null is rejected after the same-object check, so the MAC is never null once
                // constructed.
                if (value == OnuMac) return;
                if (value == null) { throw new ArgumentNullException(); }
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        public BoundedList<byte> HwVersion
        {
            get
            {
                return hwVersion;
            }

            set
            {
                if (value == HwVersion) return;
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != hwVersion.MinimumEntries || value.MaximumEntries != hwVersion.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                hwVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HwVersion"));
            }
        }

        public BoundedList<byte> SwVersion
        {
            get
            {
                return swVersion;
            }

            set
            {
                if (value == SwVersion) return;
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != swVersion.MinimumEntries || value.MaximumEntries != swVersion.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                swVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SwVersion"));
            }
        }

        public bool Equals(TelbezoOnuSerialNumberParams other)
        {
            if (other == null) return false;
            // Lists compare by their entries and the MAC through its Equals, so two separate
            // objects with the same content are equal.
            return VendorId.EntriesEqual(other.VendorId) && OnuModel.Equals(other.OnuModel) && OnuMac.Equals(other.OnuMac) && HwVersion.EntriesEqual(other.HwVersion) && SwVersion.EntriesEqual(other.SwVersion);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes the vendor ID, the 4-byte model, the MAC, the hardware version and the
            // software version back to back with no length prefixes; the counts come from the
            // fixed list sizes.
            for (var vendorIdIterator = 0; vendorIdIterator < VendorId.Count; vendorIdIterator++)
            {
                writer.Write(VendorId[vendorIdIterator]);
            }

            // BinaryWriter writes the uint in little-endian order.
            writer.Write(OnuModel);
            OnuMac.Pack(writer);
            for (var hwVersionIterator = 0; hwVersionIterator < HwVersion.Count; hwVersionIterator++)
            {
                writer.Write(HwVersion[hwVersionIterator]);
            }

            for (var swVersionIterator = 0; swVersionIterator < SwVersion.Count; swVersionIterator++)
            {
                writer.Write(SwVersion[swVersionIterator]);
            }
        }

        public TelbezoOnuSerialNumberParams Clone()
        {
            var result = new TelbezoOnuSerialNumberParams();
            // Each list goes through its setter, so the cloned list must keep the same bounds or
            // the setter throws.
            result.VendorId = VendorId.Clone();
            result.OnuModel = OnuModel;
            result.OnuMac = OnuMac.Clone();
            result.HwVersion = HwVersion.Clone();
            result.SwVersion = SwVersion.Clone();
            return result;
        }

        public int GetByteLength()
        {
            var result = 0;
            // 4 vendor ID + 4 model + 6 MAC + 8 hardware + 16 software = 38 bytes.
            result += 4;
            result += 4;
            result += 6;
            result += 8;
            result += 16;
            return result;
        }


        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Entries are overwritten in place using the current count; a stream that ends
                // partway through the list surfaces as a MessageUnpackException naming VendorId
                // instead of the reader's own exception.
                for (var vendorIdIterrator = 0; vendorIdIterrator < VendorId.Count; vendorIdIterrator++)
                {
                    VendorId[vendorIdIterrator] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorId");
            }

            try
            {
                // Assigned through the property, so PropertyChanged fires only when the value read
                // differs.
                OnuModel = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuModel");
            }

            try
            {
                // The MAC object unpacks itself in place; any failure there is reported as OnuMac.
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }

            try
            {
                for (var hwVersionIterrator = 0; hwVersionIterrator < HwVersion.Count; hwVersionIterrator++)
                {
                    HwVersion[hwVersionIterrator] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HwVersion");
            }

            try
            {
                for (var swVersionIterrator = 0; swVersionIterrator < SwVersion.Count; swVersionIterrator++)
                {
                    SwVersion[swVersionIterrator] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SwVersion");
            }
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone result.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
