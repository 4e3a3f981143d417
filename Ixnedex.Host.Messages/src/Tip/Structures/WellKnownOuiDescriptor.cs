/*
 * Maps names of well-known organizationally unique identifiers to their 24-bit values for the
 * message framework, with a display label and description for each.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class WellKnownOuiDescriptor : EnumDescriptor<WellKnownOui, UInt24>
    {
        public WellKnownOuiDescriptor()
            : base("WellKnownOui", "Well Known OUI", "Well-known company OUIs", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<UInt24>> GetEntries()
        {
            // There are five entries; the array size must match the assignments below, or entries
            // come out null or an index exception is thrown.
            EnumEntryDescriptor<UInt24>[] retval = new EnumEntryDescriptor<UInt24>[5];
            // Each value is cast to UInt24, the three-byte width an OUI takes.
            retval[0] = new EnumEntryDescriptor<UInt24>("Ixnedex", "Ixnedex", "Ixnedex' OUI", (UInt24)0x000DB6);
            retval[1] = new EnumEntryDescriptor<UInt24>("Telbezo", "TELBEZO", "TELBEZO's OUI", (UInt24)0x111111);
            retval[2] = new EnumEntryDescriptor<UInt24>("KT", "KT", "KT's OUI", (UInt24)0xAAAAAA);
            retval[3] = new EnumEntryDescriptor<UInt24>("Velbenex", "Velbenex", "Velbenex's OUI", (UInt24)0x00D0CB);
            retval[4] = new EnumEntryDescriptor<UInt24>("Lorretor", "LORRETOR", "LORRETOR's OUI", (UInt24)0x000CD5);
                return retval;
        }
    }




}
