/*
 * Describes the DestinationLearningOptions enum to the message framework as a flags type held in
 * 16 bits. Each option gets a short name, a display name, a description and its numeric value.
 * Flags reports true, and each entry is a distinct single bit, so one value can carry several
 * options at once.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class DestinationLearningOptionsDescriptor : EnumDescriptor<DestinationLearningOptions, UInt16>
    {
        public override string ShortName { get { return "DestinationLearningOptions"; } }
        public override string LongName { get { return "Destination Learning Options"; } }
        public override string Description { get { return "Possible options for destination learning behavior"; } }
        public override ICategory Category { get { return Categories.Domain; } }
        public override bool Flags { get { return true; } }
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Values run 1, 2, 4 and so on up to 64, one bit each. For example, 4 | 8 = 12 means
            // L2 Learning plus DHCP v4 Learning, and the value 2 is the entry named Reserved.
            return new [] 
            { 
                new EnumEntryDescriptor<UInt16>("MacOverwrite", "MAC Overwrite", "Enable MAC overwrite", 1), 
                new EnumEntryDescriptor<UInt16>("Reserved", "Reserved", "Reserved", 2), 
                new EnumEntryDescriptor<UInt16>("L2Learning", "L2 Learning", "Enable L2 learning", 4), 
                new EnumEntryDescriptor<UInt16>("DhcpV4Learning", "Dhcp V4 Learning", "Enable DHCP v4 learning", 8), 
                new EnumEntryDescriptor<UInt16>("DhcpV6Learning", "Dhcp V6 Learning", "Enable DHCP v6 learning", 16), 
                new EnumEntryDescriptor<UInt16>("PppoeLearning", "Pppoe Learning", "Enable PPPoE learning", 32), 
                new EnumEntryDescriptor<UInt16>("DisableMacMove", "Disable MAC Move", "Disable MAC move option", 64)
            };
        }
    }
}
