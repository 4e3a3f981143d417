/*
 * Holds the ONU serial number record and converts it to and from a binary stream: a 4-byte vendor
 * ID, a 32-bit model number, a MAC address, an 8-byte hardware version and a 16-byte software
 * version. Pack writes the fields in that order, and Unpack reads them back in the same order into
 * the existing fixed-size lists, so these two and GetByteLength must change together. Each
 * property setter keeps list bounds fixed and raises PropertyChanged on a real change. The
 * descriptor classes give the framework the five fields and write through those same setters.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Fixed-length record for the TELBEZO "get ONU serial number" TLV. Every list field has equal
    /// minimum and maximum entry counts, so the packed form is always the same 38 bytes with no
    /// length prefixes.
    /// </summary>
    public class TelbezoOnuSerialNumberParams : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuSerialNumberParams>
    {
        /// <summary>
        /// Bounds are VendorIdMinEntries and VendorIdMaxEntries, both 4. The setter refuses lists
        /// with other bounds, so this stays a 4-entry field.
        /// </summary>
        private BoundedList<byte> vendorId;
        /// <summary>
        /// Packed as a 4-byte unsigned integer. BinaryWriter and BinaryReader always use
        /// little-endian byte order.
        /// </summary>
        private uint onuModel;
        /// <summary>
        /// The setter rejects null and Unpack fills this existing object in place, so once
        /// constructed the field is not null.
        /// </summary>
        private MacAddress onuMac;
        private BoundedList<byte> hwVersion;
        private BoundedList<byte> swVersion;

        public TelbezoOnuSerialNumberParams()
        {
            vendorId = new BoundedList<byte>(
                TelbezoOnuSerialNumberParamsDescriptor.VendorIdMinEntries, TelbezoOnuSerialNumberParamsDescriptor.VendorIdMaxEntries);
            // The model starts at 0 and the lists start empty of caller data until SetEntries,
            // Unpack or a setter fills them.
            onuModel = 0;
            onuMac = new MacAddress();
            hwVersion = new BoundedList<byte>(
                TelbezoOnuSerialNumberParamsDescriptor.HwVersionMinEntries, TelbezoOnuSerialNumberParamsDescriptor.HwVersionMaxEntries);
            swVersion = new BoundedList<byte>(
                TelbezoOnuSerialNumberParamsDescriptor.SwVersionMinEntries, TelbezoOnuSerialNumberParamsDescriptor.SwVersionMaxEntries);
        }

        public TelbezoOnuSerialNumberParams(
            System.Collections.Generic.IList<byte> vendorId,
            uint onuModel,
            MacAddress onuMac,
            System.Collections.Generic.IList<byte> hwVersion,
            System.Collections.Generic.IList<byte> swVersion) : this()
        {
            // Bytes are copied into the lists the parameterless constructor created, so their
            // bounds are kept. OnuMac is assigned through its setter, which stores the given
            // object itself.
            VendorId.SetEntries(vendorId);
            OnuModel = onuModel;
            OnuMac = onuMac;
            HwVersion.SetEntries(hwVersion);
            SwVersion.SetEntries(swVersion);
        }

        public BoundedList<byte> VendorId
        {
            get { return vendorId; }
            set
            {
                // Assigning the same object is a no-op and raises no event. A list with other
                // bounds would change the packed length, so it is refused with ArgumentException.
                if (ReferenceEquals(value, VendorId)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != vendorId.MinimumEntries ||
                    value.MaximumEntries != vendorId.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vendorId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorId"));
            }
        }

        public uint OnuModel
        {
            get { return onuModel; }
            set
            {
                // Equal values return before assignment and raise no PropertyChanged. This also
                // applies when Unpack reads back the value already held.
                if (value == OnuModel) return;
                onuModel = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuModel"));
            }
        }

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // If == reports the new MAC equal to the current one, the setter returns without
                // an event. Otherwise a null value is refused before it is stored.
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuMac"));
            }
        }

        public BoundedList<byte> HwVersion
        {
            get { return hwVersion; }
            set
            {
                if (ReferenceEquals(value, HwVersion)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != hwVersion.MinimumEntries ||
                    value.MaximumEntries != hwVersion.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                hwVersion = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HwVersion"));
            }
        }

        public BoundedList<byte> SwVersion
        {
            get { return swVersion; }
            set
            {
                if (ReferenceEquals(value, SwVersion)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != swVersion.MinimumEntries ||
                    value.MaximumEntries != swVersion.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                swVersion = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SwVersion"));
            }
        }

        /// <summary>
        /// Lists are compared entry by entry and the MAC through its Equals, so two separately
        /// built records with the same bytes are equal. Fields are checked in packing order, and
        /// the check stops at the first mismatch.
        /// </summary>
        public bool Equals(TelbezoOnuSerialNumberParams other)
        {
            if (other == null) return false;

            return (VendorId.EntriesEqual(other.VendorId) &&
                    OnuModel.Equals(other.OnuModel) &&
                    OnuMac.Equals(other.OnuMac) &&
                    HwVersion.EntriesEqual(other.HwVersion) &&
                    SwVersion.EntriesEqual(other.SwVersion));
        }

        /// <summary>
        /// Each list entry is written with Write(byte) and the model with Write(uint), and the MAC
        /// packs itself between them. With full lists this comes to 4 + 4 + 6 + 8 + 16 = 38 bytes,
        /// counting 6 for the MAC as GetByteLength does.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            for (var i = 0; i < VendorId.Count; i++) writer.Write(VendorId[i]);
            writer.Write(OnuModel);
            OnuMac.Pack(writer);
            for (var i = 0; i < HwVersion.Count; i++) writer.Write(HwVersion[i]);
            for (var i = 0; i < SwVersion.Count; i++) writer.Write(SwVersion[i]);
        }

        /// <summary>
        /// Creates a new instance of TelbezoOnuSerialNumberParams with values equal to those held
        /// by this instance.
        /// </summary>
        /// <returns>A new instance of TelbezoOnuSerialNumberParams with values equal to those held
        /// by this instance.</returns>
        public TelbezoOnuSerialNumberParams Clone()
        {
            // Each list is replaced through its setter by its Clone() result, so a clone must keep
            // the source bounds or the setter throws. OnuMac is set the same way from
            // OnuMac.Clone().
            var ret = new TelbezoOnuSerialNumberParams();
            ret.VendorId = VendorId.Clone();
            ret.OnuModel = OnuModel;
            ret.OnuMac = OnuMac.Clone();
            ret.HwVersion = HwVersion.Clone();
            ret.SwVersion = SwVersion.Clone();
            return ret;
        }

        /// <summary>
        /// Returns the length in bytes of the byte array that would be returned by Pack().
        /// </summary>
        /// <returns>Length in bytes of the byte array that would be returned by Pack().</returns>
        public int GetByteLength()
        {
            // Each literal mirrors one field in Pack order: VendorIdMaxEntries 4, the 4-byte
            // OnuModel, 6 for the MAC, HwVersionMaxEntries 8 and SwVersionMaxEntries 16, for a
            // total of 38. The constants aren't referenced here, so changing a bound means
            // changing its literal as well.
            var length = 0;
            length += 4;
            length += 4;
            length += 6;
            length += 8;
            length += 16;
            return length;
        }

        /// <summary>
        /// Writes into the existing lists by index, one byte per current entry. It therefore
        /// consumes exactly as many bytes as the lists hold and never resizes them.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                for (var i = 0; i < VendorId.Count; i++) VendorId[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                // Any failure, such as the stream ending early, is rethrown as
                // MessageUnpackException naming the field. Fields read before the failure keep
                // their new values, so a failed Unpack can leave the record partly updated.
                throw new MessageUnpackException("VendorId");
            }
            // Assigned through the property, so PropertyChanged fires only if the value read
            // differs from the current one.
            try { OnuModel = reader.ReadUInt32(); }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuModel");
            }
            // The MAC object reads itself in place, and MacAddress.Unpack decides how many bytes
            // it takes.
            try { OnuMac.Unpack(reader); }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
            try
            {
                for (var i = 0; i < HwVersion.Count; i++) HwVersion[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HwVersion");
            }
            try
            {
                for (var i = 0; i < SwVersion.Count; i++) SwVersion[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SwVersion");
            }
        }

        /// <summary>
        /// An explicit ICloneable implementation, so the public Clone can return the concrete type.
        /// Both routes produce the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// The constants give equal minimum and maximum for every list and are shared by the
    /// constructor and the list field descriptors. GetByteLength repeats them as literals.
    /// </summary>
    internal class TelbezoOnuSerialNumberParamsDescriptor : StructureDescriptor<TelbezoOnuSerialNumberParams>
    {
        /// <summary>
        /// Minimum entries required for the <see cref="TelbezoOnuSerialNumberParams.VendorId"/> property.
        /// </summary>
        public const int VendorIdMinEntries = 4;

        /// <summary>
        /// Maximum entries allowed for the <see cref="TelbezoOnuSerialNumberParams.VendorId"/> property.
        /// </summary>
        public const int VendorIdMaxEntries = 4;

        /// <summary>
        /// Minimum entries required for the <see cref="TelbezoOnuSerialNumberParams.HwVersion"/> property.
        /// </summary>
        public const int HwVersionMinEntries = 8;

        /// <summary>
        /// Maximum entries allowed for the <see cref="TelbezoOnuSerialNumberParams.HwVersion"/> property.
        /// </summary>
        public const int HwVersionMaxEntries = 8;

        /// <summary>
        /// Minimum entries required for the <see cref="TelbezoOnuSerialNumberParams.SwVersion"/> property.
        /// </summary>
        public const int SwVersionMinEntries = 16;

        /// <summary>
        /// Maximum entries allowed for the <see cref="TelbezoOnuSerialNumberParams.SwVersion"/> property.
        /// </summary>
        public const int SwVersionMaxEntries = 16;

        public TelbezoOnuSerialNumberParamsDescriptor()
            : base("TelbezoOnuSerialNumberParams", "Telbezo ONU Serial Number Params", "Parameters for TELBEZO \"get ONU serial number\" TLV", Categories.Telbezo, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order that Pack writes them.
            return new IFieldDescriptor[]
            {
                new TelbezoOnuSerialNumberParams_VendorIdFieldDescriptor(),
                new TelbezoOnuSerialNumberParams_OnuModelFieldDescriptor(),
                new TelbezoOnuSerialNumberParams_OnuMacFieldDescriptor(),
                new TelbezoOnuSerialNumberParams_HwVersionFieldDescriptor(),
                new TelbezoOnuSerialNumberParams_SwVersionFieldDescriptor(),
            };
        }
    }

    internal class TelbezoOnuSerialNumberParams_VendorIdFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_VendorIdFieldDescriptor()
            : base("VendorId", "Vendor ID", "Vendor ID")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the same 4-entry bounds that the VendorId setter enforces. The null
            // arguments are passed as they stand.
            return new ListFieldInfo<byte>(TelbezoOnuSerialNumberParamsDescriptor.VendorIdMinEntries, TelbezoOnuSerialNumberParamsDescriptor.VendorIdMaxEntries, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.VendorId;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, BoundedList<byte> value)
        {
            // Writes through the VendorId setter, so null or mismatched bounds throw, and a real
            // change raises PropertyChanged.
            parent.VendorId = value;
        }
    }

    /// <summary>
    /// The model is a scalar, so this descriptor does not override GetListInfo.
    /// </summary>
    internal class TelbezoOnuSerialNumberParams_OnuModelFieldDescriptor : FieldDescriptor<uint, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_OnuModelFieldDescriptor()
            : base("OnuModel", "ONU Model", "ONU Model")
        {
        }

        public override uint GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.OnuModel;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, uint value)
        {
            // Goes through the OnuModel setter, so assigning the current value raises no event.
            parent.OnuModel = value;
        }
    }

    internal class TelbezoOnuSerialNumberParams_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_OnuMacFieldDescriptor()
            : base("OnuMac", "ONU MAC", "ONU MAC address")
        {
        }

        public override MacAddress GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, MacAddress value)
        {
            // Goes through the OnuMac setter, which refuses null.
            parent.OnuMac = value;
        }
    }

    internal class TelbezoOnuSerialNumberParams_HwVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_HwVersionFieldDescriptor()
            : base("HwVersion", "Hw Version", "Hardware version (ASCII)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the 8-entry bounds that the HwVersion setter enforces.
            return new ListFieldInfo<byte>(TelbezoOnuSerialNumberParamsDescriptor.HwVersionMinEntries, TelbezoOnuSerialNumberParamsDescriptor.HwVersionMaxEntries, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.HwVersion;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, BoundedList<byte> value)
        {
            // Writes through the HwVersion setter, with the same null and bounds checks.
            parent.HwVersion = value;
        }
    }

    internal class TelbezoOnuSerialNumberParams_SwVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_SwVersionFieldDescriptor()
            : base("SwVersion", "Sw Version", "Software version (ASCII)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the 16-entry bounds that the SwVersion setter enforces.
            return new ListFieldInfo<byte>(TelbezoOnuSerialNumberParamsDescriptor.SwVersionMinEntries, TelbezoOnuSerialNumberParamsDescriptor.SwVersionMaxEntries, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.SwVersion;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, BoundedList<byte> value)
        {
            // Writes through the SwVersion setter, so a list with bounds other than 16 is
            // rejected.
            parent.SwVersion = value;
        }
    }
}
