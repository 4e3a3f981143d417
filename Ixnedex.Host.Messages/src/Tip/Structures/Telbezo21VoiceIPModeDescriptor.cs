/*
 * Describes a byte-backed enumeration in the Telbezo category with three entries: StaticIP = 0,
 * Dhcp = 1 and Pppoe = 2.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class Telbezo21VoiceIPModeDescriptor : EnumDescriptor<Telbezo21VoiceIPMode, byte>
    {
        public Telbezo21VoiceIPModeDescriptor() : base("Telbezo21VoiceIPMode", "TELBEZO 2.1 Voice IP Mode", "TELBEZO 2.1 Voice IP Mode",  Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Entries are listed in ascending value order, and a new array is returned on each call;
        /// any byte above 2 has no named entry.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] 
			{
				new EnumEntryDescriptor<byte>("StaticIP","Static IP", "Static IP address", 0),

				new EnumEntryDescriptor<byte>("Dhcp","DHCP", "DHCP", 1),

				new EnumEntryDescriptor<byte>("Pppoe","PPPoE", "PPPoE/PPPoE+", 2)
			};
        }
    }
}
