/*
 * Byte fax handling: T.30 passthrough 0, T.38 1.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoModemVoiceMode : byte
	{
				T30Passthrough = 0x00,
				T38 = 0x01,
	} // TelbezoModemVoiceMode
} // OltMessages
