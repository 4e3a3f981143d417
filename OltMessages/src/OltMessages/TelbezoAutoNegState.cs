/*
 * Byte auto-negotiation state: 0 disabled, 1 enabled.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoAutoNegState : byte
	{
		Disabled = 0x00,
		Enabled = 0x01,
	} // TelbezoAutoNegState
} // OltMessages
