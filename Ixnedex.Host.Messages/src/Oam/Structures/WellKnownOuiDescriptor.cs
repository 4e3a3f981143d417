/*
 * Lists the named 24-bit values of the WellKnownOui enumeration for the message framework, each
 * with a name, a display name and a description.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class WellKnownOuiDescriptor : EnumDescriptor<WellKnownOui, UInt24>
    {
        public WellKnownOuiDescriptor()
            : base("WellKnownOui", "Well Known OUI", "Well-known company OUIs", Categories.Misc, false)
        { }

        public override IEnumerable<EnumEntryDescriptor<UInt24>> GetEntries()
        {
            // Each value is cast to UInt24, so an entry must fit in 24 bits, up to 0xFFFFFF. The
            // array is rebuilt on each call.
            EnumEntryDescriptor<UInt24>[] entries =		{ 
					new EnumEntryDescriptor<UInt24>("Telbezo", "TELBEZO", "TELBEZO's OUI", (UInt24)0x111111),
					new EnumEntryDescriptor<UInt24>("Beltara", "Beltara", "Beltara's OUI", (UInt24)0x000DB6),
					new EnumEntryDescriptor<UInt24>("Kt", "Kt", "Kt's OUI", (UInt24)0xAAAAAA),
					new EnumEntryDescriptor<UInt24>("Velbenex", "Velbenex", "Velbenex's OUI", (UInt24)0x00D0CB),
					new EnumEntryDescriptor<UInt24>("Lorretor", "LORRETOR", "LORRETOR's OUI", (UInt24)0x000CD5)
																				};
            return entries;
        }
    }
}
