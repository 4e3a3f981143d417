/*
 * Describes the UInt16-based OnuIpmcSnoopingOptions enum to the framework under the Igmp category,
 * giving each named entry a display name, description and numeric value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    // -- Implementation details -------------------------------------------

    internal class OnuIpmcSnoopingOptionsDescriptor : EnumDescriptor<
        OnuIpmcSnoopingOptions,
        UInt16
    >
    {
        /// <summary>
        /// The final argument is true here, whereas OnuLearningTableModeDescriptor passes false.
        /// </summary>
        public OnuIpmcSnoopingOptionsDescriptor()
            : base("OnuIpmcSnoopingOptions",
                "ONU Ipmc Snooping Options",
                "ONU multicast global snooping options",
                Categories.Igmp,
                true)
        { }


        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // The entry values 1, 2 and 4 are separate single bits, so no two entries share a bit.
            // Any OR of them, such as 1 | 4 = 5, can be split back into its entries.
            return new EnumEntryDescriptor<ushort>[] {
                new EnumEntryDescriptor<UInt16>("DiscardOnUnknownDomain", 
                    "Discard On Unknown Domain", 
                    "Discard messages on unknown domains", 
                    1
                ),
                new EnumEntryDescriptor<UInt16>("AllowNullLeaves", 
                    "Allow Null Leaves", 
                    "Forward leaves with null group address", 
                    2 
                ),
                new EnumEntryDescriptor<UInt16>("AllowAllLeaves", 
                    "Allow All Leaves", 
                    "Forward leaves with any group address", 
                    4
                ),
            };
        }
    }
}
