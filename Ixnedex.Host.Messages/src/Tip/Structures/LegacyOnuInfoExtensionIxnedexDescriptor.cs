/*
 * Describes the Ixnedex extension field by field so a generic editor can name, label, show and
 * change each value. GetFields hands out one descriptor per field in the same order Pack writes
 * them. Each descriptor's GetValue and SetValue go straight to the matching property, so the
 * structure's setter checks and PropertyChanged notifications apply to edits made through it. Some
 * descriptors override DisplayMode to show the value in hex, and the VendorInfo descriptor also
 * reports list bounds.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes the Ixnedex extension for display and editing under the ONU management category.
    /// HasLaserCaps is not listed, so it cannot be edited through these descriptors.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedexDescriptor : StructureDescriptor<LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedexDescriptor()
            : base("LegacyOnuInfoExtensionIxnedex", "Legacy ONU Info Extension Ixnedex", "Parameters for Ixnedex ONU information vendor-specific extensions", Categories.OnuManagement, null)
        {
        }

        /// <summary>
        /// Returns a new array of 17 descriptors on each call, indexed in property and Pack order.
        /// A new field needs a larger array and its own slot here.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[17];

            fields[0] = new LegacyOnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor();
            fields[1] = new LegacyOnuInfoExtensionIxnedex_VendorInfoFieldDescriptor();
            fields[2] = new LegacyOnuInfoExtensionIxnedex_BaseMacFieldDescriptor();
            fields[3] = new LegacyOnuInfoExtensionIxnedex_MaxLinksFieldDescriptor();
            fields[4] = new LegacyOnuInfoExtensionIxnedex_NumPortsFieldDescriptor();
            fields[5] = new LegacyOnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor();
            fields[6] = new LegacyOnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor();
            fields[7] = new LegacyOnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor();
            fields[8] = new LegacyOnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor();
            fields[9] = new LegacyOnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor();
            fields[10] = new LegacyOnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor();
            fields[11] = new LegacyOnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor();
            fields[12] = new LegacyOnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor();
            fields[13] = new LegacyOnuInfoExtensionIxnedex_JedecIdFieldDescriptor();
            fields[14] = new LegacyOnuInfoExtensionIxnedex_ChipIdFieldDescriptor();
            fields[15] = new LegacyOnuInfoExtensionIxnedex_ChipVersionFieldDescriptor();
            fields[16] = new LegacyOnuInfoExtensionIxnedex_LaserCapsFieldDescriptor();
            return fields;
        }
    }

    #region LegacyOnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor
    /// <summary>
    /// UInt16 matches both the property type and the two bytes Pack writes for FirmwareVersion.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor()
            : base("FirmwareVersion", "Firmware Version", "The firmware version that the ONU is running")
        {
        }

        /// <summary>
        /// Shown in hex, so a value of 0x0102 appears in that form instead of as 258.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt16 GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.FirmwareVersion;
        }

        /// <summary>
        /// Goes through the property setter, so setting the current value raises no
        /// PropertyChanged; every SetValue below behaves the same way.
        /// </summary>
        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, UInt16 value)
        {
            parent.FirmwareVersion = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_VendorInfoFieldDescriptor
    /// <summary>
    /// GetValue returns the structure's own list, so edits to its entries reach the structure
    /// without SetValue being called.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<byte>, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_VendorInfoFieldDescriptor()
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

        /// <summary>
        /// Reports 64 as both bounds, the same as the list the structure creates. A list built with
        /// other bounds would be rejected by the VendorInfo setter with an ArgumentException.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(64, 64, null, null);
        }

        public override BoundedList<byte> GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.VendorInfo;
        }

        /// <summary>
        /// A null value throws ArgumentNullException from the setter, and passing back the list
        /// already held returns without notification.
        /// </summary>
        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, BoundedList<byte> value)
        {
            parent.VendorInfo = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_BaseMacFieldDescriptor
    /// <summary>
    /// No DisplayMode override here, so whatever FieldDescriptor defines applies to the MAC
    /// address.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_BaseMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_BaseMacFieldDescriptor()
            : base("BaseMac", "Base MAC", "Base ONU MAC address")
        {
        }

        public override Utilities.MacAddress GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.BaseMac;
        }

        /// <summary>
        /// The BaseMac setter throws ArgumentNullException for null, so an editor must supply an
        /// address.
        /// </summary>
        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Utilities.MacAddress value)
        {
            parent.BaseMac = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_MaxLinksFieldDescriptor
    /// <summary>
    /// Byte fields map one to one onto the single bytes Pack writes, so any value from 0 to 255 is
    /// accepted with no further check.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_MaxLinksFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_MaxLinksFieldDescriptor()
            : base("MaxLinks", "Max Links", "Maximum number of links")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.MaxLinks;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.MaxLinks = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_NumPortsFieldDescriptor
    /// <summary>
    /// A plain byte pass-through whose setter accepts any value and relates it to no other field.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_NumPortsFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_NumPortsFieldDescriptor()
            : base("NumPorts", "Num Ports", "Number of ports including EPON port")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.NumPorts;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.NumPorts = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor
    /// <summary>
    /// Stored as given; nothing in the structure checks it against QueuesPerLinkUp or QueueIncUp.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor()
            : base("NumUpQueues", "Num Up Queues", "Total number of assignable upstream queues")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.NumUpQueues;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.NumUpQueues = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor
    internal class LegacyOnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor()
            : base("QueuesPerLinkUp", "Queues Per Link Up", "Maximum number of queues per link upstream")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.QueuesPerLinkUp;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.QueuesPerLinkUp = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor
    internal class LegacyOnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor()
            : base("QueueIncUp", "Queue Inc Up", "Queue increment upstream")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.QueueIncUp;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.QueueIncUp = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor
    /// <summary>
    /// The downstream counterpart of NumUpQueues, also stored with no cross-check against
    /// QueuesPerPortDn or QueueIncDn.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor()
            : base("NumDnQueues", "Num Dn Queues", "Total number of assignable downstream queues")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.NumDnQueues;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.NumDnQueues = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor
    internal class LegacyOnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor()
            : base("QueuesPerPortDn", "Queues Per Port Dn", "Maximum number of queues per port downstream")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.QueuesPerPortDn;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.QueuesPerPortDn = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor
    internal class LegacyOnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor : FieldDescriptor<Byte, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor()
            : base("QueueIncDn", "Queue Inc Dn", "Queue increment downstream")
        {
        }

        public override Byte GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.QueueIncDn;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, Byte value)
        {
            parent.QueueIncDn = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor
    /// <summary>
    /// UInt16 holds 0 to 65535 and is packed as two little-endian bytes, so 0x0100 is written as
    /// 0x00 then 0x01.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor : FieldDescriptor<UInt16, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor()
            : base("UpBufAvailable", "Up Buf Available", "KBytes of upstream buffer available")
        {
        }

        public override UInt16 GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.UpBufAvailable;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, UInt16 value)
        {
            parent.UpBufAvailable = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor
    internal class LegacyOnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor : FieldDescriptor<UInt16, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor()
            : base("DnBufAvailable", "Dn Buf Available", "KBytes of downstream buffer available")
        {
        }

        public override UInt16 GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.DnBufAvailable;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, UInt16 value)
        {
            parent.DnBufAvailable = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_JedecIdFieldDescriptor
    /// <summary>
    /// Left in the default display mode, unlike ChipId and ChipVersion next to it, which show hex.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_JedecIdFieldDescriptor : FieldDescriptor<UInt16, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_JedecIdFieldDescriptor()
            : base("JedecId", "Jedec ID", "ONU chip JEDEC ID")
        {
        }

        public override UInt16 GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.JedecId;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, UInt16 value)
        {
            parent.JedecId = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_ChipIdFieldDescriptor
    internal class LegacyOnuInfoExtensionIxnedex_ChipIdFieldDescriptor : FieldDescriptor<UInt16, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_ChipIdFieldDescriptor()
            : base("ChipId", "Chip ID", "Ixnedex chip product ID")
        {
        }

        /// <summary>
        /// Hex display, so a value of 0x00FF appears in that form rather than as 255.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt16 GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.ChipId;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, UInt16 value)
        {
            parent.ChipId = value;
        }
    }
    #endregion

    #region LegacyOnuInfoExtensionIxnedex_ChipVersionFieldDescriptor
    /// <summary>
    /// UInt32 matches the four bytes GetSpecificByteLength counts for ChipVersion.
    /// </summary>
    internal class LegacyOnuInfoExtensionIxnedex_ChipVersionFieldDescriptor : FieldDescriptor<UInt32, LegacyOnuInfoExtensionIxnedex>
    {
        public LegacyOnuInfoExtensionIxnedex_ChipVersionFieldDescriptor()
            : base("ChipVersion", "Chip Version", "Ixnedex chip product revision")
        {
        }

        /// <summary>
        /// Hex display, so a value of 0x00010000 appears in that form rather than as 65536.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override UInt32 GetValue(LegacyOnuInfoExtensionIxnedex parent)
        {
            return parent.ChipVersion;
        }

        public override void SetValue(LegacyOnuInfoExtensionIxnedex parent, UInt32 value)
        {
            parent.ChipVersion = value;
        }
    }
    #endregion

}
