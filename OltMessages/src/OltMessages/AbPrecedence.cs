/*
 * Byte choice of A alone, B alone, or which one wins over the other.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum AbPrecedence : byte
	{
			A = 0x00,
			B = 0x01,
			AOverB = 0x02,
			BOverA = 0x03,
	}
} // OltMessages
