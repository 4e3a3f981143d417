/*
 * Maps TELBEZO supported-service names to one-byte codes. Each code is a separate bit from 0x01 to
 * 0x08.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoSupportedServicesDescriptor : EnumDescriptor<TelbezoSupportedServices, byte>
    {
        /// <summary>
        /// The last argument is true here, while the other enum descriptors in this folder pass
        /// false.
        /// </summary>
        public TelbezoSupportedServicesDescriptor()
            : base("TelbezoSupportedServices", "TELBEZO Supported Services", "", Categories.Misc, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // No two codes share a bit, so any set of them can be ORed without overlap. For
            // example, GEPort 0x01 with Voip 0x04 gives 0x05.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("GEPort", "GE Port", "", 0x01),
                    new EnumEntryDescriptor<byte>("FEPort", "FE Port", "", 0x02),
                    new EnumEntryDescriptor<byte>("Voip", "VoIP", "", 0x04),
                    new EnumEntryDescriptor<byte>("Tdm", "TDM", "", 0x08),
                };
        }
    }
}
