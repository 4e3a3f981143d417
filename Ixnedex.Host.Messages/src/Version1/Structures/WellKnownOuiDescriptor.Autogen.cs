/*
 * Describes the WellKnownOui enum to the framework as five named 24-bit values in the Misc
 * category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class WellKnownOuiDescriptor : EnumDescriptor<WellKnownOui, UInt24>
    {
        public WellKnownOuiDescriptor()
            : base("WellKnownOui", "Well Known OUI", "Well-known company OUIs", Categories.Misc, false)
        { }
        
        public override IEnumerable<EnumEntryDescriptor<UInt24>> GetEntries()
        {
            // Each entry pairs a code name, display name and description with its UInt24 value.
            // The array is rebuilt on each call, in this order.
            return new EnumEntryDescriptor<UInt24>[5]
            {
                new EnumEntryDescriptor<UInt24>("Ixnedex", "Ixnedex", "Ixnedex' OUI", (UInt24)0xdb6u ),
                new EnumEntryDescriptor<UInt24>("Telbezo", "TELBEZO", "TELBEZO's OUI", (UInt24)0x111111u ),
                new EnumEntryDescriptor<UInt24>("KT", "KT", "KT's OUI", (UInt24)0xaaaaaau ),
                new EnumEntryDescriptor<UInt24>("Velbenex", "Velbenex", "Velbenex's OUI", (UInt24)0x00d0cbu ),
                new EnumEntryDescriptor<UInt24>("Lorretor", "LORRETOR", "LORRETOR's OUI", (UInt24)0xCD5u )
            };
        }
    }
}
