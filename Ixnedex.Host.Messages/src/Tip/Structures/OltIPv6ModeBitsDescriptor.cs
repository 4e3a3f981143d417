/*
 * Describes the OltIPv6ModeBits enum to the message framework: a name, display name, description
 * and the Layer3 category, plus one entry per named mode bit with its uint value. Each entry value
 * is a distinct single bit, so one 32-bit mode word can hold several at once; for example
 * DhcpSnooping (0x00000001) together with NdpSnooping (0x00000100) gives 0x00000101.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Mode bits to manage OLT DHCP/NDP IPv6 parameters
	/// </summary>
	internal class OltIPv6ModeBitsDescriptor : EnumDescriptor<OltIPv6ModeBits, uint>
	{
		public OltIPv6ModeBitsDescriptor() :
			base("OltIPv6ModeBits",
				 "OLT I Pv6 Mode Bits",
				 "Mode bits to manage OLT DHCP/NDP IPv6 parameters",
				 Categories.Layer3,
				 true) {  }

		/// <summary>
		/// Provides an enumeration of name/value pairs.
		/// </summary>
		/// <returns>An enumeration of name/value pair descriptors of all values defined in this enum.</returns>
		public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
		{
			// A new array is built on every call, so each caller gets its own set of entries; bit
			// values that have no entry here, such as 0x00000004 or 0x00000400, get no name from
			// this descriptor.
			return new []
			{
				new EnumEntryDescriptor<uint>("DhcpSnooping", "Dhcp Snooping", "DHCPv6 Snooping Enable", 0x00000001),
				new EnumEntryDescriptor<uint>("DhcpAutoReport", "Dhcp Auto Report", "DHCPv6 Bind / Unbind Autonomous Report Enable", 0x00000002),
				new EnumEntryDescriptor<uint>("RelayAgent", "Relay Agent", "DHCPv6 Relay Agent Enable (requires per-Dest RA Parm prov)", 0x00000008),
				new EnumEntryDescriptor<uint>("DelegatedPrefixSwLearning", "Delegated Prefix Sw Learning", "DHCPv6 Delegated Prefix SW Learning Enable", 0x00000010),
				new EnumEntryDescriptor<uint>("DelegatedPrefixAutoReport", "Delegated Prefix Auto Report", "DHCPv6 DDelegated Prefix Autonomous Bind / Unbind Report Enable", 0x00000020),
				new EnumEntryDescriptor<uint>("NdpSnooping", "Ndp Snooping", "NDP Snooping / SW Learning Enable", 0x00000100),
				new EnumEntryDescriptor<uint>("NdpProxy", "Ndp Proxy", "NDP Proxy Mode (0 = Directed NDP, 1 = NDP Proxy)", 0x00000200),
				new EnumEntryDescriptor<uint>("NdpSendBind", "Ndp Send Bind", "NDP Bind / Unbind Autonomous Report Enable", 0x00000800),
				new EnumEntryDescriptor<uint>("NdpLearningFromRouterSolicitation", "Ndp Learning From Router Solicitation", "NDP Learning from Upstream Router Solicitation frames", 0x00001000),
				new EnumEntryDescriptor<uint>("MacBasedHwForwarding", "MAC Based Hw Forwarding", "Use MAC address based HW forwarding rules", 0x00002000),
				new EnumEntryDescriptor<uint>("IPBasedHwForwarding", "I P Based Hw Forwarding", "Use IPv6 address based HW forwarding rules", 0x00004000),
				new EnumEntryDescriptor<uint>("ValidateUdpChecksum", "Validate Udp Checksum", "Validate UDP Checksum on received frames", 0x00008000),
			};
		}
	}
}
