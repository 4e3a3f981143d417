/*
 * Describes the OLT logical-link bridging type to the message framework as a plain, non-flag
 * enumeration carried in one Byte. The descriptor gives the type's short name, display name,
 * description and Classification category, and GetEntries lists every named value with its own
 * three names. Code that lists or parses bridging types relies on these entries; a value with no
 * entry here has no name to show.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Internal, so only this assembly builds or uses it; the generic arguments tie the descriptor
    /// to OltBridgingType with Byte as the underlying value type, which is why each entry is an
    /// EnumEntryDescriptor&lt;Byte&gt;.
    /// </summary>
    internal sealed class OltBridgingTypeDescriptor : EnumDescriptor<OltBridgingType, Byte>
    {
        /// <summary>
        /// ShortName matches the enum type name, and each entry's ShortName likewise matches a
        /// member identifier; LongName only inserts spaces between the words.
        /// </summary>
        public override String ShortName { get { return "OltBridgingType"; } }
        public override String LongName { get { return "OLT Bridging Type"; } }
        public override String Description { get { return "Possible bridging types for an OLT logical link"; } }
        /// <summary>
        /// Shares the Classification category with the bridging config flags and the field select
        /// enumeration in this namespace, so the three are grouped together.
        /// </summary>
        public override ICategory Category { get { return Tip.Categories.Classification; } }
        /// <summary>
        /// False means exactly one entry applies at a time: the values form a numbered list (0x00
        /// to 0x0F) rather than bits that can be ORed, so 0x03 means SharedVlan, not DedSingleVlan
        /// combined with DedDoubleVlan.
        /// </summary>
        public override Boolean Flags { get { return false; } }
        /// <summary>
        /// Builds a fresh array on each call, so callers can't change the set seen by later calls
        /// through the returned sequence.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // Sixteen entries take every value from 0x00 to 0x0F with no gaps, in ascending order;
            // a new bridging type added at the end would take 0x10. Several Descriptions spell out
            // an abbreviation that the ShortName keeps short, for example Ded becomes Dedicated
            // and Pri becomes Priority, and the Description text is what a reader sees for each
            // entry.
            return new[]
            {
                new EnumEntryDescriptor<Byte>("SimpleBridged",	/* ShortName   */
                                              "Simple Bridged", /* LongName    */
                                              "Simple Bridged", /* Description */
                                              0x00), /* Value       */
                new EnumEntryDescriptor<Byte>("DedSingleVlan",	/* ShortName   */
                                              "Ded Single Vlan", /* LongName    */
                                              "Dedicated Single VLAN", /* Description */
                                              0x01), /* Value       */
                new EnumEntryDescriptor<Byte>("DedDoubleVlan",	/* ShortName   */
                                              "Ded Double Vlan", /* LongName    */
                                              "Dedicated Double VLAN", /* Description */
                                              0x02), /* Value       */
                new EnumEntryDescriptor<Byte>("SharedVlan",	/* ShortName   */
                                              "Shared Vlan", /* LongName    */
                                              "Shared VLAN", /* Description */
                                              0x03), /* Value       */
                new EnumEntryDescriptor<Byte>("TransparentVlan",	/* ShortName   */
                                              "Transparent Vlan", /* LongName    */
                                              "Transparent VLAN", /* Description */
                                              0x04), /* Value       */
                new EnumEntryDescriptor<Byte>("TranslatedVlan",	/* ShortName   */
                                              "Translated Vlan", /* LongName    */
                                              "Translated VLAN", /* Description */
                                              0x05), /* Value       */
                new EnumEntryDescriptor<Byte>("LinkCrossConnect",	/* ShortName   */
                                              "Link Cross Connect", /* LongName    */
                                              "Link Cross-Connect", /* Description */
                                              0x06), /* Value       */
                new EnumEntryDescriptor<Byte>("PriVlan",	/* ShortName   */
                                              "Pri Vlan", /* LongName    */
                                              "Priority VLAN", /* Description */
                                              0x07), /* Value       */
                new EnumEntryDescriptor<Byte>("PriCopySingleVlan",	/* ShortName   */
                                              "Pri Copy Single Vlan", /* LongName    */
                                              "Priority Copy Single VLAN", /* Description */
                                              0x08), /* Value       */
                new EnumEntryDescriptor<Byte>("PriCopyDoubleVlan",	/* ShortName   */
                                              "Pri Copy Double Vlan", /* LongName    */
                                              "Priority Copy Double VLAN", /* Description */
                                              0x09), /* Value       */
                new EnumEntryDescriptor<Byte>("PriCopySharedVlan",	/* ShortName   */
                                              "Pri Copy Shared Vlan", /* LongName    */
                                              "Priority Copy Shared VLAN", /* Description */
                                              0x0A), /* Value       */
                new EnumEntryDescriptor<Byte>("PrioritySharedVlan",	/* ShortName   */
                                              "Priority Shared Vlan", /* LongName    */
                                              "Priority Shared VLAN", /* Description */
                                              0x0B), /* Value       */
                new EnumEntryDescriptor<Byte>("PriSimpleBridged",	/* ShortName   */
                                              "Pri Simple Bridged", /* LongName    */
                                              "Priority Simple Bridged", /* Description */
                                              0x0C), /* Value       */
                new EnumEntryDescriptor<Byte>("TransparentPriSharedVlan",	/* ShortName   */
                                              "Transparent Pri Shared Vlan", /* LongName    */
                                              "Transparent Priority Shared VLAN", /* Description */
                                              0x0D), /* Value       */
                new EnumEntryDescriptor<Byte>("TransparentSharedVlanWithBroadcast",	/* ShortName   */
                                              "Transparent Shared Vlan With Broadcast", /* LongName    */
                                              "Transparent Priority Shared VLAN With Broadcast", /* Description */
                                              0x0E), /* Value       */
                new EnumEntryDescriptor<Byte>("DoubleTaggedSharedVlan",	/* ShortName   */
                                              "Double Tagged Shared Vlan", /* LongName    */
                                              "Double tagged Shared VLAN", /* Description */
                                              0x0F), /* Value       */
            };
        }
    };
}
