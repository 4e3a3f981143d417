/*
 * Byte choice between negotiate mode (0) and automatic VBD (1).
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoModemVoiceFax : byte
	{
		NegotiateMode = 0x00,
		AutoVbd = 0x01,
	} // TelbezoModemVoiceFax
} // OltMessages
