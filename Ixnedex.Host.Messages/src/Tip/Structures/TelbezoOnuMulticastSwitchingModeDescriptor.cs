/*
 * Describes the byte-backed TelbezoOnuMulticastSwitchingMode enum for the message framework,
 * giving each member a name, display name, description and wire value. The values run 0 to 3 for
 * the snooping and controllable modes, then 127 for pass-through. Any byte outside these five has
 * no entry here.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TelbezoOnuMulticastSwitchingModeDescriptor : EnumDescriptor<TelbezoOnuMulticastSwitchingMode, byte>
	{
		
		public TelbezoOnuMulticastSwitchingModeDescriptor() : 
				base("TelbezoOnuMulticastSwitchingMode", "Telbezo ONU Multicast Switching Mode", "Possible TELBEZO ONU multicast switching modes", Categories.Telbezo, false)
		{
		}
		
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[] {
					new EnumEntryDescriptor<byte>("IgmpMldSnooping", "IGMP/MLD Snooping", "IGMP/MLD Snooping dual stack mode", 0),
					new EnumEntryDescriptor<byte>("TelbezoControllableIgmpMld", "TELBEZO Controllable IGMP/MLD", "TELBEZO controllable IGMP/MLD mode, snooping disabled", 1),
					new EnumEntryDescriptor<byte>("IgmpSnooping", "IGMP Snooping", "IGMP snooping mode", 2),
					new EnumEntryDescriptor<byte>("TelbezoControllableIgmp", "TELBEZO Controllable IGMP", "TELBEZO controllable IGMP mode, snooping disabled", 3),
					new EnumEntryDescriptor<byte>("PassThrough", "Pass-Through", "Pass through mode (all IGMP/IPMC/MLD/IPv6 Multicast traffic is passed through)", 127)};
		}
	}
}
