/*
 * Describes a 32-bit unsigned flag enumeration of IPv6 DHCP and neighbor discovery mode options to
 * the message framework, in the same shape as the IPv4 mode bits. It has fixed name, description
 * and category properties, Flags returns true, and GetEntries returns each named bit. A mode value
 * is the OR of the enabled entries' powers of two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	sealed class OltIPv6ModeBitsDescriptor : EnumDescriptor<OltIPv6ModeBits, uint>
	{
		public override string ShortName { get { return "OltIPv6ModeBits"; } }
		public override string LongName { get { return "OLT I Pv6 Mode Bits"; } }
		public override string Description { get { return @"Mode bits to manage OLT DHCP/NDP IPv6 parameters"; } }
		public override ICategory Category { get { return Categories.Layer3; } }
		public override bool Flags { get { return true; } }
		
		/// <summary>
		/// Entries are in ascending bit order, and the values 4, 64, 128 and 1024 have no entry.
		/// The same option can sit at a different bit than in the IPv4 set: ValidateUdpChecksum is
		/// 32768 here but 65536 there, so bits must not be copied between the two sets.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
		{
			return new EnumEntryDescriptor<uint>[] {
				new EnumEntryDescriptor<uint>("DhcpSnooping", "Dhcp Snooping", "DHCPv6 Snooping Enable", 1U),
				new EnumEntryDescriptor<uint>("DhcpAutoReport", "Dhcp Auto Report", "DHCPv6 Bind / Unbind Autonomous Report Enable", 2U),
				new EnumEntryDescriptor<uint>("RelayAgent", "Relay Agent", "DHCPv6 Relay Agent Enable (requires per-Dest RA Parm prov)", 8U),
				new EnumEntryDescriptor<uint>("DelegatedPrefixSwLearning", "Delegated Prefix Sw Learning", "DHCPv6 Delegated Prefix SW Learning Enable", 16U),
				new EnumEntryDescriptor<uint>("DelegatedPrefixAutoReport", "Delegated Prefix Auto Report", "DHCPv6 DDelegated Prefix Autonomous Bind / Unbind Report Enable", 32U),
				new EnumEntryDescriptor<uint>("NdpSnooping", "Ndp Snooping", "NDP Snooping / SW Learning Enable", 256U),
				new EnumEntryDescriptor<uint>("NdpProxy", "Ndp Proxy", "NDP Proxy Mode (0 = Directed NDP, 1 = NDP Proxy)", 512U),
				new EnumEntryDescriptor<uint>("NdpSendBind", "Ndp Send Bind", "NDP Bind / Unbind Autonomous Report Enable", 2048U),
				new EnumEntryDescriptor<uint>("NdpLearningFromRouterSolicitation", "Ndp Learning From Router Solicitation", "NDP Learning from Upstream Router Solicitation frames", 4096U),
				new EnumEntryDescriptor<uint>("MacBasedHwForwarding", "MAC Based Hw Forwarding", "Use MAC address based HW forwarding rules", 8192U),
				new EnumEntryDescriptor<uint>("IPBasedHwForwarding", "I P Based Hw Forwarding", "Use IPv6 address based HW forwarding rules", 16384U),
				new EnumEntryDescriptor<uint>("ValidateUdpChecksum", "Validate Udp Checksum", "Validate UDP Checksum on received frames", 32768U),
			};
		}
	}
}
