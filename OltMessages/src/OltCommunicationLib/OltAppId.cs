/*
 * Byte ids 1 to 15 naming the protocol applications on the OLT, from IGMP at 1 up to LueStats at
 * 15.
 */
using System;

namespace OltCommunicationLib
{
	[Serializable]
	public enum OltAppId : byte
	{
		IGMP = 0x01,
		EAPOL = 0x02,
		OAM = 0x03,
		DHCP = 0x04,
		ARP = 0x05,
		PPPOE = 0x06,
		MPCP = 0x07,
		Loopback = 0x08,
		FrameCapture = 0x09,
		HostIfVlan = 0x0A,
		Rstp = 0x0B,
		Ndp = 0x0C,
		DhcpV6 = 0x0D,
		MpcpReport = 0x0E,
		LueStats = 0x0F,
	} // OltAppId
} // OltCommunicationLib
