/*
 * Describes the TelbezoOnuMulticastSwitchingMode enumeration to the message framework, with byte
 * as its underlying type, and lists its two known values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TelbezoOnuMulticastSwitchingModeDescriptor : EnumDescriptor<TelbezoOnuMulticastSwitchingMode, byte>
    {
        public TelbezoOnuMulticastSwitchingModeDescriptor()
            : base("TelbezoOnuMulticastSwitchingMode", "Telbezo ONU Multicast Switching Mode", "Possible TELBEZO ONU multicast switching modes", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Maps each name to its wire byte: 0x00 for IGMP snooping and 0x01 for the controllable
        /// mode, in which snooping is disabled.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            { 
                new EnumEntryDescriptor<byte>("IgmpSnooping", "IGMP Snooping", "IGMP snooping mode", (byte)0x00),
                new EnumEntryDescriptor<byte>("TelbezoControllable", "Telbezo Controllable", "TELBEZO controllable -- snooping disabled", (byte)0x01)
            };
        }
    }
}
