/*
 * Byte switch that turns an alarm off with 0 or on with 1.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum AlarmControl : byte
	{
		Disable = 0x00,
		Enable = 0x01,
	} // AlarmControl
} // OltMessages
