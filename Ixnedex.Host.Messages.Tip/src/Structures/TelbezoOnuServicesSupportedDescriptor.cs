/*
 * Describes the TelbezoOnuServicesSupported enum to the message framework as an 8-bit flags type,
 * listing four single-bit services under the Telbezo category. Because each value is its own bit,
 * one byte can report several services. For example, 1 | 4 = 5 means a gigabit ethernet port and a
 * voice-over-IP port.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TelbezoOnuServicesSupportedDescriptor : EnumDescriptor<TelbezoOnuServicesSupported, Byte>
    {
        public override string ShortName { get { return "TelbezoOnuServicesSupported"; } }
        public override string LongName { get { return "Telbezo ONU Services Supported"; } }
        public override string Description { get { return "Possible services to support for a TELBEZO ONU"; } }
        public override ICategory Category { get { return Categories.Telbezo; } }
        public override bool Flags { get { return true; } }
        /// <summary>
        /// Only bits 1, 2, 4 and 8 have entries; bits 16 and up have none.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new [] 
            { 
                new EnumEntryDescriptor<byte>("GePort", "Ge Port", "Has a gigabit ethernet port", 1), 
                new EnumEntryDescriptor<byte>("FePort", "Fe Port", "Has a fast ethernet port", 2), 
                new EnumEntryDescriptor<byte>("Voip", "Voip", "Has a voice-over-IP port", 4), 
                new EnumEntryDescriptor<byte>("Tdm", "Tdm", "Has a TDM port", 8)
            };
        }
    }
}
