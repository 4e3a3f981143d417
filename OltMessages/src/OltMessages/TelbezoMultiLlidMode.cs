/*
 * Uint LLID mode: 0 means a single LLID, 1 to 8 give the maximum count.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoMultiLlidMode : uint
	{
			SingleLlid = 0x00,
			Max1 = 0x01,
			Max2 = 0x02,
			Max3 = 0x03,
			Max4 = 0x04,
			Max5 = 0x05,
			Max6 = 0x06,
			Max7 = 0x07,
			Max8 = 0x08,
	}
} // OltMessages
