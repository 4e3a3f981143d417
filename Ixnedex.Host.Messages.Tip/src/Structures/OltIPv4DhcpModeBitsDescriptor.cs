/*
 * Describes a 32-bit unsigned flag enumeration of IPv4 DHCP, ARP and RARP mode options to the
 * message framework. Fixed properties give its names, description and category, Flags reports it
 * as a bit-flag set, and GetEntries lists every named bit. Each entry value is a distinct power of
 * two, so a stored mode is the bitwise OR of the enabled entries.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	sealed class OltIPv4DhcpModeBitsDescriptor : EnumDescriptor<OltIPv4DhcpModeBits, uint>
	{
		public override string ShortName { get { return "OltIPv4DhcpModeBits"; } }
		public override string LongName { get { return "OLT I Pv4 Dhcp Mode Bits"; } }
		public override string Description { get { return @"Mode bits to manage OLT IPv4 DHCP parameters"; } }
		public override ICategory Category { get { return Categories.Layer3; } }
		/// <summary>
		/// Returning true marks the values as combinable bits. For example, DhcpSnooping (1),
		/// RelayAgent (8) and RelayAgentSetGiaddr (16) together give 25.
		/// </summary>
		public override bool Flags { get { return true; } }
		
		/// <summary>
		/// Builds a new array on every call, ordered by ascending bit value. No entry uses the
		/// value 4, so a mode such as 5 contains a bit with no name here. Each value must stay a
		/// single, unique bit, or combined values can no longer be split back into entries.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
		{
			// The arguments follow the pattern of the descriptor's own properties: identifier,
			// spaced display name, help text, then the bit value.
			return new EnumEntryDescriptor<uint>[] {
				new EnumEntryDescriptor<uint>("DhcpSnooping", "Dhcp Snooping", "DHCP Snooping Enable", 1U),
				new EnumEntryDescriptor<uint>("DhcpAutoReport", "Dhcp Auto Report", "DHCP Bind / Unbind Autonomous Report Enable", 2U),
				new EnumEntryDescriptor<uint>("RelayAgent", "Relay Agent", "DHCP Relay Agent Enable (requires per-Dest RA Parm prov)", 8U),
				new EnumEntryDescriptor<uint>("RelayAgentSetGiaddr", "Relay Agent Set Giaddr", "DHCP Relay Agent Set 'giaddr'", 16U),
				new EnumEntryDescriptor<uint>("InsertOpt82ForUnicast", "Insert Opt82 For Unicast", "Insert Opt 82 for Unicast DHCP Requests also", 32U),
				new EnumEntryDescriptor<uint>("TrustOtherRelayAgent", "Trust Other Relay Agent", "Trust Other DHCP Relay Agent", 64U),
				new EnumEntryDescriptor<uint>("ArpSnooping", "Arp Snooping", "ARP Snooping Enable (Needs DHCP IP Learning)", 128U),
				new EnumEntryDescriptor<uint>("ArpProxy", "Arp Proxy", "ARP Mode (0 = Directed ARP, 1 =ARP Proxy)", 256U),
				new EnumEntryDescriptor<uint>("RarpSnooping", "Rarp Snooping", "RARP Snooping Enable", 512U),
				new EnumEntryDescriptor<uint>("RarpProxy", "Rarp Proxy", "RARP Mode (0=Directed RARP, 1=RARP Proxy)", 1024U),
				new EnumEntryDescriptor<uint>("DisableUpArpReqValidation", "Disable Up Arp Req Validation", "Disable Upstream ARP Request validation", 2048U),
				new EnumEntryDescriptor<uint>("DisableDnArpReplyValidation", "Disable Dn Arp Reply Validation", "Disable Downstream ARP Reply validation", 4096U),
				new EnumEntryDescriptor<uint>("DisableUpArpReplyValidation", "Disable Up Arp Reply Validation", "Disable Upstream ARP Reply validation", 8192U),
				new EnumEntryDescriptor<uint>("ExcludeUdpFragments", "Exclude Udp Fragments", "Exclude UDP multicast IP fragments", 16384U),
				new EnumEntryDescriptor<uint>("ValidateIpChecksum", "Validate IP Checksum", "Validate IP Checksum on received frames", 32768U),
				new EnumEntryDescriptor<uint>("ValidateUdpChecksum", "Validate Udp Checksum", "Validate UDP Checksum on received frames", 65536U),
				new EnumEntryDescriptor<uint>("DisableDnInformAckReplyValidation", "Disable Dn Inform Ack Reply Validation", "Disable Downstream INFORM ACK Reply validation", 131072U),
				new EnumEntryDescriptor<uint>("DisableUpReleaseValidation", "Disable Up Release Validation", "Disable Upstream RELEASE validation", 262144U),
				new EnumEntryDescriptor<uint>("DisableUpDeclineValidation", "Disable Up Decline Validation", "Disable Upstream DECLINE validation", 524288U),
				new EnumEntryDescriptor<uint>("OverwriteClientOption82", "Overwrite Client Option82", "Overwrite Client's Option 82", 1048576U),
				new EnumEntryDescriptor<uint>("MacBasedHwForwarding", "MAC Based Hw Forwarding", "Use MAC address based HW forwarding rules", 2097152U),
				new EnumEntryDescriptor<uint>("IPBasedHwForwarding", "I P Based Hw Forwarding", "Use IPv4 address based HW forwarding rules", 4194304U),
			};
		}
	}
}
