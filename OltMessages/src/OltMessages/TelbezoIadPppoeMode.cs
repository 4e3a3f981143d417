/*
 * Byte PPPoE authentication choice: auto 0, CHAP 1, PAP 2.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadPppoeMode : byte
	{
		Auto = 0,
		Chap = 1,
		Pap = 2,
	} // TelbezoIadPppoeMode
} // OltMessages
