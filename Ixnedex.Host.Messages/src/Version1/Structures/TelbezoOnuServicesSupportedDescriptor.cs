/*
 * Describes the TelbezoOnuServicesSupported enum, stored as a byte, for the message framework,
 * supplying a name, display name and help text for each entry.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TelbezoOnuServicesSupportedDescriptor : EnumDescriptor<TelbezoOnuServicesSupported, byte>
    {
        public TelbezoOnuServicesSupportedDescriptor() :
            base( "TelbezoOnuServicesSupported", "Telbezo ONU Services Supported", "Possible services to support for a TELBEZO ONU", Categories.Telbezo, true )
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The values 1, 2, 4 and 8 are each a single distinct bit of the byte, so no two
            // entries share a bit.
            return new  EnumEntryDescriptor<byte>[] {
                                new EnumEntryDescriptor<byte>( "GePort", "Ge Port", "Has a gigabit ethernet port", 1 ),
                                new EnumEntryDescriptor<byte>( "FePort", "Fe Port", "Has a fast ethernet port", 2 ),
                                new EnumEntryDescriptor<byte>( "Voip", "Voip", "Has a voice-over-IP port", 4 ),
                                new EnumEntryDescriptor<byte>( "Tdm", "Tdm", "Has a TDM port", 8 ) };
        }
    }
}
