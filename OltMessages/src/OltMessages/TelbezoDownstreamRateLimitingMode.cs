/*
 * Byte switch for downstream rate limiting: 0 off, 1 on.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoDownstreamRateLimitingMode : byte
	{
		Disabled = 0x00,
		Enabled = 0x01,
	} // TelbezoDownstreamRateLimitingMode
} // OltMessages
