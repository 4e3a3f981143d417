/*
 * Describes each property of OnuInfoExtensionIxnedex for generic, name-based reading and writing,
 * with a display label, a description and, for some fields, a hex display mode. GetFields hands
 * out one descriptor per property, in the same order in which Pack writes the fields. Every
 * SetValue assigns through the structure's own property setter, so that setter's equality, null
 * and bounds checks and its PropertyChanged notification apply to edits made through a descriptor.
 * HasLaserCaps has no descriptor of its own; it is reached through the optional LaserCaps
 * descriptor.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.OltCommunication;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Display and editing metadata for OnuInfoExtensionIxnedex. Each field descriptor maps one
    /// property for generic get and set access.
    /// </summary>
    internal class OnuInfoExtensionIxnedexDescriptor : StructureDescriptor<OnuInfoExtensionIxnedex>
    {
        /// <summary>
        /// The internal name passed first matches the structure's class name exactly; the second
        /// and third arguments are the display label and the description.
        /// </summary>
        public OnuInfoExtensionIxnedexDescriptor()
            : base("OnuInfoExtensionIxnedex", "ONU Info Extension Ixnedex", "Parameters for Ixnedex ONU information vendor-specific extensions", Categories.OnuManagement, null)
        {
        }

        /// <summary>
        /// Builds a new array of seventeen descriptors on each call. The order matches Pack and
        /// UnpackClassifiedFields, so a new field's descriptor placed at its Pack position keeps
        /// the two orders aligned.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                  new OnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_VendorInfoFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_BaseMacFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_MaxLinksFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_NumPortsFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_JedecIdFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_ChipIdFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_ChipVersionFieldDescriptor(),
                  new OnuInfoExtensionIxnedex_LaserCapsFieldDescriptor(),
                };
        }
    }

    /// <summary>
    /// Exposes FirmwareVersion as a UInt16 and overrides DisplayMode to Hex; descriptors without
    /// that override keep whatever mode FieldDescriptor gives by default.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_FirmwareVersionFieldDescriptor()
            : base("FirmwareVersion", "Firmware Version", "The firmware version that the ONU is running")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }
        
        public override UInt16 GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.FirmwareVersion;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, UInt16 value)
        {
            parent.FirmwareVersion = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<byte>, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_VendorInfoFieldDescriptor()
            : base("VendorInfo", "Vendor Info", "Vendor defined personality region")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override IListFieldInfo GetListInfo()
        {
            // The bounds 64 and 64 mirror the list the structure creates; a list assigned through
            // SetValue with any other bounds makes the VendorInfo setter throw ArgumentException.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }
        
        public override BoundedList<byte> GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.VendorInfo;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, BoundedList<byte> value)
        {
            // The descriptor checks nothing itself; the VendorInfo setter enforces the non-null
            // and 64/64 bounds rules and skips notification when the value equals the current one.
            parent.VendorInfo = value;
        }
    }

    /// <summary>
    /// Has no DisplayMode override, unlike FirmwareVersion and VendorInfo.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_BaseMacFieldDescriptor : FieldDescriptor<MacAddress, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_BaseMacFieldDescriptor()
            : base("BaseMac", "Base MAC", "Base ONU MAC address")
        {
        }
        
        public override MacAddress GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.BaseMac;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, MacAddress value)
        {
            // The BaseMac setter holds the null check; this method only forwards the value.
            parent.BaseMac = value;
        }
    }

    /// <summary>
    /// The eight single-byte descriptors from here to QueueIncDn share one shape: any byte value
    /// from 0 to 255 is accepted and forwarded, with no hex override.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_MaxLinksFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_MaxLinksFieldDescriptor()
            : base("MaxLinks", "Max Links", "Maximum number of links")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.MaxLinks;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.MaxLinks = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_NumPortsFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_NumPortsFieldDescriptor()
            : base("NumPorts", "Num Ports", "Number of ports including EPON port")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.NumPorts;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.NumPorts = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_NumUpQueuesFieldDescriptor()
            : base("NumUpQueues", "Num Up Queues", "Total number of assignable upstream queues")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.NumUpQueues;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.NumUpQueues = value;
        }
    }

    /// <summary>
    /// No check ties this value to NumUpQueues or MaxLinks; the structure stores each byte
    /// independently.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_QueuesPerLinkUpFieldDescriptor()
            : base("QueuesPerLinkUp", "Queues Per Link Up", "Maximum number of queues per link upstream")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.QueuesPerLinkUp;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.QueuesPerLinkUp = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_QueueIncUpFieldDescriptor()
            : base("QueueIncUp", "Queue Inc Up", "Queue increment upstream")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.QueueIncUp;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.QueueIncUp = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_NumDnQueuesFieldDescriptor()
            : base("NumDnQueues", "Num Dn Queues", "Total number of assignable downstream queues")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.NumDnQueues;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.NumDnQueues = value;
        }
    }

    /// <summary>
    /// Likewise, this value is not checked against NumDnQueues or NumPorts.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_QueuesPerPortDnFieldDescriptor()
            : base("QueuesPerPortDn", "Queues Per Port Dn", "Maximum number of queues per port downstream")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.QueuesPerPortDn;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.QueuesPerPortDn = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor : FieldDescriptor<byte, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_QueueIncDnFieldDescriptor()
            : base("QueueIncDn", "Queue Inc Dn", "Queue increment downstream")
        {
        }
        
        public override byte GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.QueueIncDn;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, byte value)
        {
            parent.QueueIncDn = value;
        }
    }

    /// <summary>
    /// Stored as a ushort and packed as two bytes, so values run from 0 to 65535 with no further
    /// check.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor : FieldDescriptor<ushort, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_UpBufAvailableFieldDescriptor()
            : base("UpBufAvailable", "Up Buf Available", "KBytes of upstream buffer available")
        {
        }
        
        public override ushort GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.UpBufAvailable;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, ushort value)
        {
            parent.UpBufAvailable = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor : FieldDescriptor<ushort, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_DnBufAvailableFieldDescriptor()
            : base("DnBufAvailable", "Dn Buf Available", "KBytes of downstream buffer available")
        {
        }
        
        public override ushort GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.DnBufAvailable;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, ushort value)
        {
            parent.DnBufAvailable = value;
        }
    }

    /// <summary>
    /// Shown in the default mode, while ChipId and ChipVersion override it to Hex.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_JedecIdFieldDescriptor : FieldDescriptor<ushort, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_JedecIdFieldDescriptor()
            : base("JedecId", "Jedec ID", "ONU chip JEDEC ID")
        {
        }
        
        public override ushort GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.JedecId;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, ushort value)
        {
            parent.JedecId = value;
        }
    }

    internal class OnuInfoExtensionIxnedex_ChipIdFieldDescriptor : FieldDescriptor<ushort, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_ChipIdFieldDescriptor()
            : base("ChipId", "Chip ID", "Ixnedex chip product ID")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }
        
        public override ushort GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.ChipId;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, ushort value)
        {
            parent.ChipId = value;
        }
    }

    /// <summary>
    /// Carries the only uint field, packed as four bytes.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_ChipVersionFieldDescriptor : FieldDescriptor<uint, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_ChipVersionFieldDescriptor()
            : base("ChipVersion", "Chip Version", "Ixnedex chip product revision")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }
        
        public override uint GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.ChipVersion;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, uint value)
        {
            parent.ChipVersion = value;
        }
    }

    /// <summary>
    /// The only optional field. Its has-value pair maps onto HasLaserCaps, which decides whether
    /// Pack writes the trailing byte and whether GetSpecificByteLength counts it.
    /// </summary>
    internal class OnuInfoExtensionIxnedex_LaserCapsFieldDescriptor : FieldDescriptor<OnuLaserCapabilities, OnuInfoExtensionIxnedex>
    {
        public OnuInfoExtensionIxnedex_LaserCapsFieldDescriptor()
            : base("LaserCaps", "Laser Caps", "Laser Capabilities")
        {
        }

        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.IsOptional;
            }
        }

        public override OnuLaserCapabilities GetValue(OnuInfoExtensionIxnedex parent)
        {
            return parent.LaserCaps;
        }

        public override void SetValue(OnuInfoExtensionIxnedex parent, OnuLaserCapabilities value)
        {
            // Setting a value does not set HasLaserCaps; if the flag is false, the value is stored
            // but left out of Pack.
            parent.LaserCaps = value;
        }

        public override bool GetHasValue(OnuInfoExtensionIxnedex parent)
        {
            // After unpacking, this reflects whether the stream had a byte left for the laser
            // field.
            return parent.HasLaserCaps;
        }

        public override void SetHasValue(OnuInfoExtensionIxnedex parent, bool hasValue)
        {
            // Clearing the flag leaves LaserCaps unchanged, and Equals still compares both the
            // flag and the stored value.
            parent.HasLaserCaps = hasValue;
        }
    }
}
