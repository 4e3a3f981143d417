namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU IGMP Mld Mode enumeration descriptor class.
    /// </summary>
    internal sealed class OnuIgmpMldModeDescriptor : EnumDescriptor<OnuIgmpMldMode, byte>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpMldMode"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Mld Mode"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "ONU IGMP/MLD Modes"; } }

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
            // Flags is false, so exactly one of these modes applies at a time. The descriptions
            // mark which modes are unimplemented, and note that Unprovisioned is the default and
            // cannot be sent on a set. Each value is the byte value of the matching OnuIgmpMldMode
            // member.
            return new[]
            {
                new EnumEntryDescriptor<byte>("IgmpV12", "IGMP V12", "IGMP v1 and v2 only", (byte)OnuIgmpMldMode.IgmpV12),
                new EnumEntryDescriptor<byte>("IgmpV3", "IGMP V3", "IGMP v3 only", (byte)OnuIgmpMldMode.IgmpV3),
                new EnumEntryDescriptor<byte>("IgmpV123", "IGMP V123", "IGMP v1/v2/v3 compatibility mode (unimplemented)", (byte)OnuIgmpMldMode.IgmpV123),
                new EnumEntryDescriptor<byte>("IgmpV3MldCoexistence", "IGMP V3 Mld Coexistence", "IGMP v1/v2/v3 and MLD v1/v2 compatability mode", (byte)OnuIgmpMldMode.IgmpV3MldCoexistence),
                new EnumEntryDescriptor<byte>("MldV1", "Mld V1", "MLD v1 only (unimplemented)", (byte)OnuIgmpMldMode.MldV1),
                new EnumEntryDescriptor<byte>("MldV2", "Mld V2", "MLD v2 only (unimplemented)", (byte)OnuIgmpMldMode.MldV2),
                new EnumEntryDescriptor<byte>("MldV12", "Mld V12", "MLD v1/v2 compatibility mode", (byte)OnuIgmpMldMode.MldV12),
                new EnumEntryDescriptor<byte>("Disabled", "Disabled", "Snooping disabled (legacy mode IGMP can still be enabled)", (byte)OnuIgmpMldMode.Disabled),
                new EnumEntryDescriptor<byte>("Unprovisioned", "Unprovisioned", "Snooping disabled -- this is the default mode and cannot be sent on a set", (byte)OnuIgmpMldMode.Unprovisioned),
            };
        }
    }
}
