/*
 * Describes TelbezoOnuServicesSupported as byte-backed entries 1, 2, 4 and 8. Each is a single
 * bit, so several services fit in one byte. For example, GePort plus Voip is 0x1 | 0x4 = 0x5.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoOnuServicesSupportedDescriptor : EnumDescriptor<TelbezoOnuServicesSupported, byte>
    {
        public TelbezoOnuServicesSupportedDescriptor()
            : base("TelbezoOnuServicesSupported", "Telbezo ONU Services Supported", "Possible services to support for a TELBEZO ONU", Categories.Telbezo, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A further service would need an unused bit, such as 0x10, so that no combination
            // overlaps the existing ones.
            return new EnumEntryDescriptor<byte>[]
                       {
                           new EnumEntryDescriptor<byte>("GePort", "Ge Port", "Has a gigabit ethernet port", (byte) 0x1),
                           new EnumEntryDescriptor<byte>("FePort", "Fe Port", "Has a fast ethernet port", (byte) 0x2),
                           new EnumEntryDescriptor<byte>("Voip", "Voip", "Has a voice-over-IP port", (byte) 0x4),
                           new EnumEntryDescriptor<byte>("Tdm", "Tdm", "Has a TDM port", (byte) 0x8),
                       };
        }
    }
}
