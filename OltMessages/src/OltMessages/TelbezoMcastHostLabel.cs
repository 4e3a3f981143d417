/*
 * Byte ids 0 to 5 choosing which address and VLAN fields key a multicast entry.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoMcastHostLabel : byte
	{
				McastDaMacOnly = 0x00,
				McastDaMacVid = 0x01,
				McastDaMacSaMac = 0x02,
				McastIpVlan = 0x03,
				McastIpv6Vlan = 0x04,
				McastDaMacIpv4v6 = 0x05,
	} // TelbezoMcastHostLabel
} // OltMessages
