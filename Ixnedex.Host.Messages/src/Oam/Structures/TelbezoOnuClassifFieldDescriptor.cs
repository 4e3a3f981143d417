/*
 * Supplies the message framework with the named byte values of TelbezoOnuClassifField, each with a
 * display name and a short description of the packet field it selects.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Oam.Structures
{

	/// <summary>
	/// Byte selectors for the field a TELBEZO classification rule matches on, running from 0 (Da) to 18
	/// (NxtHdr).
	/// </summary>
	internal class TelbezoOnuClassifFieldDescriptor : EnumDescriptor<TelbezoOnuClassifField, byte>
	{
		/// <summary>
		/// Registered under Categories.Telbezo, unlike the Misc category used by the link event
		/// descriptors.
		/// </summary>
		public TelbezoOnuClassifFieldDescriptor()
			: base("TelbezoOnuClassifField", "Telbezo ONU Classif Field", "TELBEZO classification field selectors", Categories.Telbezo, false)
		{
		}


		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Entries are listed in value order. IpVer at 12 is the selector that
			// TelbezoOnuClassifClauseIpVer fixes as its Field, and 13 to 18 are the selectors
			// whose descriptions name IPv6. A byte of 19 or above matches no entry in this list.
			return new[] { new EnumEntryDescriptor<byte>("Da", "Da", "MAC destination address", 0),
						   new EnumEntryDescriptor<byte>("Sa", "Sa", "MAC source address", 1),
						   new EnumEntryDescriptor<byte>("VlanPri", "Vlan Pri", "VLAN priority (CoS)", 2),
						   new EnumEntryDescriptor<byte>("VlanId", "Vlan ID", "VLAN ID", 3),
						   new EnumEntryDescriptor<byte>("EthType", "Eth Type", "EtherType", 4),
						   new EnumEntryDescriptor<byte>("DestIp", "Dest IP", "IP destination address", 5),
						   new EnumEntryDescriptor<byte>("SourceIp", "Source IP", "IP source address", 6),
						   new EnumEntryDescriptor<byte>("IpType", "IP Type", "IP protocol type", 7),
						   new EnumEntryDescriptor<byte>("IpTos", "IP Tos", "IP ToS", 8),
						   new EnumEntryDescriptor<byte>("IpPrec", "IP Prec", "IP precedence", 9),
						   new EnumEntryDescriptor<byte>("SourcePort", "Source Port", "UDP source port", 10),
						   new EnumEntryDescriptor<byte>("DestPort", "Dest Port", "UDP desintation port", 11),
						   new EnumEntryDescriptor<byte>("IpVer", "Ip Ver", "IP Version (v4 or v6)", 12),
						   new EnumEntryDescriptor<byte>("IpFlowLabel", "Ip Flow Label", "IP Flow Label (IPv6)", 13),
						   new EnumEntryDescriptor<byte>("DstIpv6", "Dst Ipv6", "Destination IPv6", 14),
						   new EnumEntryDescriptor<byte>("SrcIpv6", "Src Ipv6", "Source Ipv6", 15),
						   new EnumEntryDescriptor<byte>("DstIpv6Pre", "Dst Ipv6 Pre", "Destination IPv6 Prefix", 16),
						   new EnumEntryDescriptor<byte>("SrcIpv6Pre", "Src Ipv6 Pre", "Source IPv6 Prefix", 17),
						   new EnumEntryDescriptor<byte>("NxtHdr", "Nxt Hdr", "Next Header (IPv6)(such as TCP/IP/ICMPv4/IGMP,etc)", 18) };
		}
	}

}
