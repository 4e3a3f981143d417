namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU IGMP Unknown Leave Forwarding enumeration descriptor class.
    /// </summary>
    internal sealed class OnuIgmpUnknownLeaveForwardingDescriptor : EnumDescriptor<OnuIgmpUnknownLeaveForwarding, byte>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpUnknownLeaveForwarding"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Unknown Leave Forwarding"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "IGMP leave forwarding behaviors"; } }

        /// <summary>
        /// Gets the category of the enumeration type.
        /// </summary>
        public override ICategory Category { get { return Categories.Igmp; } }

        /// <summary>
        /// Gets a value indicating whether or not the enumeration is a collection of flags.
        /// </summary>
        public override bool Flags { get { return false; } }

        /// <summary>
        /// Retrieves the entries in the enumeration.
        /// </summary>
        /// <returns>The entries in the enumeration.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Flags is false, so exactly one of these behaviors applies at a time. Each value is
            // the byte value of the matching OnuIgmpUnknownLeaveForwarding member.
            return new[]
            {
                new EnumEntryDescriptor<byte>("Standard", "Standard", "Drop leaves with unknown group address", (byte)OnuIgmpUnknownLeaveForwarding.Standard),
                new EnumEntryDescriptor<byte>("Null", "Null", "Forward leaves with null group address (0.0.0.0)", (byte)OnuIgmpUnknownLeaveForwarding.Null),
                new EnumEntryDescriptor<byte>("Any", "Any", "Forward leaves with any group address", (byte)OnuIgmpUnknownLeaveForwarding.Any)
            };
        }
    }
}
