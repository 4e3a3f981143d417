/*
 * Describes the BeltaraObjectType enum to the framework's enum descriptor machinery. Each member
 * gets a name, a display name, an empty description and its value cast to ushort.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes BeltaraObjectType members to tooling as ushort values. Entries must be added here by
    /// hand when the enum grows.
    /// </summary>
    internal class BeltaraObjectTypeDescriptor : EnumDescriptor<BeltaraObjectType, ushort>
    {
        /// <summary>
        /// Passes the enum name, display name, an empty description, Categories.Misc and false to
        /// EnumDescriptor.
        /// </summary>
        public BeltaraObjectTypeDescriptor()
            : base("BeltaraObjectType", "Beltara Object Type", "", Categories.Misc, false){}

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each value is the enum member cast explicitly to ushort; entries are returned in the
            // order written here.
            EnumEntryDescriptor<ushort>[] entries        =
            {
                new EnumEntryDescriptor<ushort>("LogicalLink", "Logical Link", "", (ushort)BeltaraObjectType.LogicalLink),
                new EnumEntryDescriptor<ushort>("PortObject", "Port Object", "", (ushort)BeltaraObjectType.PortObject),
                new EnumEntryDescriptor<ushort>("AllQueues", "All Queues", "", (ushort)BeltaraObjectType.AllQueues),
                new EnumEntryDescriptor<ushort>("NetworkSidePon", "Network Side PON", "", (ushort)BeltaraObjectType.NetworkSidePon),
                new EnumEntryDescriptor<ushort>("UserSidePon", "User Side PON", "", (ushort)BeltaraObjectType.UserSidePon),
                new EnumEntryDescriptor<ushort>("Bridge", "Bridge", "", (ushort)BeltaraObjectType.Bridge),
                new EnumEntryDescriptor<ushort>("BridgePort", "Bridge Port", "", (ushort)BeltaraObjectType.BridgePort),
            };
            // A new array is built on every call, so changing one result does not affect later
            // calls.
            return entries;
        }
    }
}
