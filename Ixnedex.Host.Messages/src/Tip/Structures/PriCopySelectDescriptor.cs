/*
 * Describes the PriCopySelect enum to the message framework. It uses a UInt16 raw type instead of
 * Byte and lists two entries.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PriCopySelectDescriptor : EnumDescriptor<PriCopySelect, UInt16>
    {
        public PriCopySelectDescriptor()
            : base("PriCopySelect",
                   "Pri Copy Select",
                   "Different priority selectors (for pri copy)",
                   Categories.Classification,
                   false)
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // The raw values 0x1545 and 0x1743 are not consecutive and do not start at zero, so
            // neither can be found from its position in the list.
            return new EnumEntryDescriptor<UInt16>[]
            {           
                new EnumEntryDescriptor<UInt16>("TOS", "T O S", "IP ToS", 0x1545),
                new EnumEntryDescriptor<UInt16>("COS", "C O S", "VLAN CoS", 0x1743),
            };
        }
    }
}
