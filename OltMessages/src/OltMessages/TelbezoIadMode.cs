/*
 * Byte IAD addressing mode: static IP 0, DHCP 1, PPPoE 2.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadMode : byte
	{
		StaticIp = 0x00,
		Dhcp = 0x01,
		Pppoe = 0x02,
	} // TelbezoIadMode
} // OltMessages
