/*
 * Byte switch for automatic admin control: 0 disabled, 1 enabled.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoAutoAdminControl : byte
	{
		Disabled = 0x00,
		Enabled = 0x01,
	} // TelbezoAutoAdminControl
}
