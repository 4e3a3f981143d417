/*
 * Byte registration mode: by IP 0, domain name 1, device name 2.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoMgcRegMode : byte
	{
		Ip = 0x00,
		DomainName = 0x01,
		DeviceName = 0x02,
	} // TelbezoMgcRegMode
} // OltMessages
