/*
 * Uint POTS service state, 0 to 3, with Normal last.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadPotsServiceState : uint
	{
		EndLocal = 0x00,
		EndRemote = 0x01,
		EndAuto = 0x02,
		Normal = 0x03,
	} // TelbezoIadPotsServiceState
} // OltMessages
