/*
 * Byte heartbeat setting: 0 closes it, 1 uses standard notify.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoMgcHeartbeatMode : byte
	{
		Close = 0x00,
		TelbezoStandardNotify = 0x01,
	} // TelbezoMgcHeartbeatMode
} // OltMessages
