namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU IGMP Vlan Group Action enumeration descriptor class.
    /// </summary>
    internal sealed class OnuIgmpVlanGroupActionDescriptor : EnumDescriptor<OnuIgmpVlanGroupAction, byte>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpVlanGroupAction"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Vlan Group Action"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "Possible actions for unmanaged IGMP groups"; } }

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
            // Flags is false, so each unmanaged group takes exactly one of these actions. Each
            // value is the byte value of the matching enumeration member.
            return new[]
            {
                new EnumEntryDescriptor<byte>("Discard", "Discard", "Discard (block IPMC/IGMP)", (byte)OnuIgmpVlanGroupAction.Discard),
                new EnumEntryDescriptor<byte>("Ignore", "Ignore", "Ignore (formward unchanged)", (byte)OnuIgmpVlanGroupAction.Ignore)
            };
        }
    }
}
