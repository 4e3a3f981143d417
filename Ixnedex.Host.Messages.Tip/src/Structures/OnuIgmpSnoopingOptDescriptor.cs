namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU IGMP Snooping Opt enumeration descriptor class.
    /// </summary>
    internal sealed class OnuIgmpSnoopingOptDescriptor : EnumDescriptor<OnuIgmpSnoopingOpt, byte>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpSnoopingOpt"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Snooping Opt"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "ONU IGMP snooping options"; } }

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
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // These are two independent bits, so upstream and downstream forwarding can be
            // disabled separately or both together.
            return new[]
            {
                new EnumEntryDescriptor<byte>("DisableDnForwarding", "Disable Dn Forwarding", "Disable downstream forwarding", (byte)OnuIgmpSnoopingOpt.DisableDnForwarding),
                new EnumEntryDescriptor<byte>("DisableUpForwarding", "Disable Up Forwarding", "Disable upstream forwarding", (byte)OnuIgmpSnoopingOpt.DisableUpForwarding)
            };
        }
    }
}
