/*
 * Describes five OltL3EntryData fields to the message framework: IP address, MAC address, VLAN ID,
 * lease time and lease age. Each field has a name, display name and description, plus a getter and
 * setter that pass straight through to the matching OltL3EntryData property. None of these
 * descriptors overrides DisplayMode.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Field descriptor for IpAddress field
    /// </summary>
    internal class OltL3EntryData_IpFieldDescriptor : FieldDescriptor<IpAddress, OltL3EntryData>
    {
        public OltL3EntryData_IpFieldDescriptor()
            : base("Ip", "IP", "IP address")
        {
        }

        public override IpAddress GetValue(OltL3EntryData parent)
        {
            return parent.Ip;
        }

        /// <summary>
        /// The value is handed to OltL3EntryData.Ip as given; this descriptor does no null or range
        /// check of its own.
        /// </summary>
        public override void SetValue(OltL3EntryData parent, IpAddress value)
        {
            parent.Ip = value;
        }
    }

    /// <summary>
    /// Field descriptor for MacAddress field
    /// </summary>
    internal class OltL3EntryData_MacFieldDescriptor : FieldDescriptor<MacAddress, OltL3EntryData>
    {
        public OltL3EntryData_MacFieldDescriptor()
            : base("Mac", "MAC", "MAC address")
        {
        }

        public override MacAddress GetValue(OltL3EntryData parent)
        {
            return parent.Mac;
        }

        /// <summary>
        /// The MAC address is passed through in the same way.
        /// </summary>
        public override void SetValue(OltL3EntryData parent, MacAddress value)
        {
            parent.Mac = value;
        }
    }

    /// <summary>
    /// Field descriptor for Ushort field
    /// </summary>
    internal class OltL3EntryData_VidFieldDescriptor : FieldDescriptor<ushort, OltL3EntryData>
    {
        public OltL3EntryData_VidFieldDescriptor()
            : base("Vid", "Vid", "Network VLAN ID")
        {
        }

        /// <summary>
        /// The VLAN ID is held as a full ushort, and this descriptor adds no range limit.
        /// </summary>
        public override ushort GetValue(OltL3EntryData parent)
        {
            return parent.Vid;
        }

        public override void SetValue(OltL3EntryData parent, ushort value)
        {
            parent.Vid = value;
        }
    }

    /// <summary>
    /// Field descriptor for Duration field
    /// </summary>
    internal class OltL3EntryData_LeaseTimeFieldDescriptor : FieldDescriptor<uint, OltL3EntryData>
    {
        /// <summary>
        /// Lease time and lease age are plain uint counts, in seconds according to their
        /// descriptions. The largest value is therefore 4,294,967,295 seconds, about 136 years.
        /// </summary>
        public OltL3EntryData_LeaseTimeFieldDescriptor()
            : base("LeaseTime", "Lease Time", "Lease time (in seconds)")
        {
        }

        public override uint GetValue(OltL3EntryData parent)
        {
            return parent.LeaseTime;
        }

        public override void SetValue(OltL3EntryData parent, uint value)
        {
            parent.LeaseTime = value;
        }
    }

    /// <summary>
    /// Field descriptor for Duration field
    /// </summary>
    internal class OltL3EntryData_LeaseAgeFieldDescriptor : FieldDescriptor<uint, OltL3EntryData>
    {
        public OltL3EntryData_LeaseAgeFieldDescriptor()
            : base("LeaseAge", "Lease Age", "Lease age (in seconds)")
        {
        }

        public override uint GetValue(OltL3EntryData parent)
        {
            return parent.LeaseAge;
        }

        /// <summary>
        /// Lease age is set on its own, and nothing here keeps it at or below the lease time.
        /// </summary>
        public override void SetValue(OltL3EntryData parent, uint value)
        {
            parent.LeaseAge = value;
        }
    }

}
