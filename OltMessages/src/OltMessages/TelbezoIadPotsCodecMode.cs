/*
 * Uint ids 0 to 5 selecting the POTS codec, from G.711 A-law to T.38.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadPotsCodecMode : uint
	{
		G711A = 0x00,
		G729 = 0x01,
		G711U = 0x02,
		G723 = 0x03,
		G726 = 0x04,
		T38 = 0x05,
	} // TelbezoIadPotsCodecMode
} // OltMessages
