namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU IGMP Fwd Ways enumeration descriptor class.
    /// </summary>
    internal sealed class OnuIgmpFwdWaysDescriptor : EnumDescriptor<OnuIgmpFwdWays, ushort>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpFwdWays"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Fwd Ways"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "Ways to forward IGMP frames"; } }

        /// <summary>
        /// Gets the category of the enumeration type.
        /// </summary>
        public override ICategory Category { get { return Categories.Igmp; } }

        /// <summary>
        /// Gets a value indicating whether or not the enumeration is a collection of flags.
        /// </summary>
        public override bool Flags { get { return true; } }

        /// <summary>
        /// Retrieves the entries in the enumeration.
        /// </summary>
        /// <returns>The entries in the enumeration.</returns>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Entries map the ushort value of each OnuIgmpFwdWays member. Flags is true, so a
            // single value can combine several of these ways. Any new enumeration member needs an
            // entry added here to be shown and edited.
            return new[]
            {
                new EnumEntryDescriptor<ushort>("L2DestAddr", "L2 Dest Addr", "L2 (MAC) destination address", (ushort)OnuIgmpFwdWays.L2DestAddr),
                new EnumEntryDescriptor<ushort>("Vlan", "Vlan", "VLAN tag", (ushort)OnuIgmpFwdWays.Vlan),
                new EnumEntryDescriptor<ushort>("IpDa", "IP Da", "IP destination address", (ushort)OnuIgmpFwdWays.IpDa),
                new EnumEntryDescriptor<ushort>("IpSa", "IP Sa", "IP source address", (ushort)OnuIgmpFwdWays.IpSa),
                new EnumEntryDescriptor<ushort>("LogicalLink", "Logical Link", "Logical link ID", (ushort)OnuIgmpFwdWays.LogicalLink)
            };
        }
    }
}
