/*
 * Byte flag for whether a battery backup exists: 0 no, 1 yes.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoBatteryBackup : byte
	{
		DoesNotExist = 0x0,
		Exists = 0x01,
	} // TelbezoBatteryBackup
} // OltMessages
