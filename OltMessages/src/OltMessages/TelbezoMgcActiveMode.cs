/*
 * Byte MGC role: 0 backup, 1 active.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoMgcActiveMode : byte
	{
		Backup = 0x00,
		Active = 0x01,
	} // TelbezoMgcActiveMode
} // OltMessages
