/*
 * Describes the DestinationLearningOptions enum over ushort for the descriptor framework, listing
 * each option with its name, display text, description and value.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DestinationLearningOptionsDescriptor : EnumDescriptor<DestinationLearningOptions, ushort>
    {
        public DestinationLearningOptionsDescriptor()
            : base("DestinationLearningOptions", "Destination Learning Options", "Possible options for destination learning behavior", Categories.Domain, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each value is a single distinct bit from 0x0001 to 0x0080, so options combine by OR.
            // For example, L2Learning with DhcpV4Learning gives 0x0004 | 0x0008 = 0x000C.
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("MacOverwrite", "MAC Overwrite", "Enable MAC overwrite", 0x0001), 
                new EnumEntryDescriptor<ushort>("Reserved", "Reserved", "Reserved", 0x0002), 
                new EnumEntryDescriptor<ushort>("L2Learning", "L2 Learning", "Enable L2 learning", 0x0004), 
                new EnumEntryDescriptor<ushort>("DhcpV4Learning", "Dhcp V4 Learning", "Enable DHCP v4 learning", 0x0008), 
                new EnumEntryDescriptor<ushort>("DhcpV6Learning", "Dhcp V6 Learning", "Enable DHCP v6 learning", 0x0010), 
                new EnumEntryDescriptor<ushort>("PppoeLearning", "Pppoe Learning", "Enable PPPoE learning", 0x0020), 
                new EnumEntryDescriptor<ushort>("DisableMacMove", "Disable MAC Move", "Disable MAC move option", 0x0040), 
                new EnumEntryDescriptor<ushort>("RetainStaticL2Entries", "Retain Static L2 Entries", "Retain L3 static entries", 0x0080), 
            };
        }
    }
}
