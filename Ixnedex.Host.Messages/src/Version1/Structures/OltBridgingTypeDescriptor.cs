/*
 * Describes the OltBridgingType enum for the message framework, giving its name, display name,
 * description, the Classification category and byte as the underlying type. GetEntries lists
 * sixteen named members. Each has an identifier matching the enum member, a display name, a
 * description, and its value read from the enum and cast to byte, so the numbers follow the enum
 * definition rather than being repeated here.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// The byte type argument matches the cast applied to every entry's value in GetEntries.
    /// </summary>
    internal class OltBridgingTypeDescriptor : EnumDescriptor<OltBridgingType, byte>
    {
        public OltBridgingTypeDescriptor()
            : base("OltBridgingType", "OLT Bridging Type", "Possible bridging types for an OLT logical link", Categories.Classification, false) { }

        /// <summary>
        /// Builds a new array on every call, so callers never share or change one list; entries
        /// appear in the order written here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The first string of each entry is the enum member's name, the second a spaced
            // display form, and the third a longer description.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("SimpleBridged", "Simple Bridged", "Simple Bridged", (byte)OltBridgingType.SimpleBridged),
                    new EnumEntryDescriptor<byte>("DedSingleVlan", "Ded Single Vlan", "Dedicated Single VLAN", (byte)OltBridgingType.DedSingleVlan),
                    new EnumEntryDescriptor<byte>("DedDoubleVlan", "Ded Double Vlan", "Dedicated Double VLAN", (byte)OltBridgingType.DedDoubleVlan),
                    new EnumEntryDescriptor<byte>("SharedVlan", "Shared Vlan", "Shared VLAN", (byte)OltBridgingType.SharedVlan),
                    new EnumEntryDescriptor<byte>("TransparentVlan", "Transparent Vlan", "Transparent VLAN", (byte)OltBridgingType.TransparentVlan),
                    new EnumEntryDescriptor<byte>("TranslatedVlan", "Translated Vlan", "Translated VLAN", (byte)OltBridgingType.TranslatedVlan),
                    new EnumEntryDescriptor<byte>("LinkCrossConnect", "Link Cross Connect", "Link Cross-Connect", (byte)OltBridgingType.LinkCrossConnect),
                    new EnumEntryDescriptor<byte>("PriVlan", "Pri Vlan", "Priority VLAN", (byte)OltBridgingType.PriVlan),
                    new EnumEntryDescriptor<byte>("PriCopySingleVlan", "Pri Copy Single Vlan", "Priority Copy Single VLAN", (byte)OltBridgingType.PriCopySingleVlan),
                    new EnumEntryDescriptor<byte>("PriCopyDoubleVlan", "Pri Copy Double Vlan", "Priority Copy Double VLAN", (byte)OltBridgingType.PriCopyDoubleVlan),
                    new EnumEntryDescriptor<byte>("PriCopySharedVlan", "Pri Copy Shared Vlan", "Priority Copy Shared VLAN", (byte)OltBridgingType.PriCopySharedVlan),
                    new EnumEntryDescriptor<byte>("PrioritySharedVlan", "Priority Shared Vlan", "Priority Shared VLAN", (byte)OltBridgingType.PrioritySharedVlan),
                    new EnumEntryDescriptor<byte>("PriSimpleBridged", "Pri Simple Bridged", "Priority Simple Bridged", (byte)OltBridgingType.PriSimpleBridged),
                    new EnumEntryDescriptor<byte>("TransparentPriSharedVlan", "Transparent Pri Shared Vlan", "Transparent Priority Shared VLAN", (byte)OltBridgingType.TransparentPriSharedVlan),
                    new EnumEntryDescriptor<byte>("TransparentSharedVlanWithBroadcast", "Transparent Shared Vlan With Broadcast", "Transparent Priority Shared VLAN With Broadcast", (byte)OltBridgingType.TransparentSharedVlanWithBroadcast),
                    new EnumEntryDescriptor<byte>("DoubleTaggedSharedVlan", "Double Tagged Shared Vlan", "Double tagged Shared VLAN", (byte)OltBridgingType.DoubleTaggedSharedVlan)
                };
        }
    }
}
