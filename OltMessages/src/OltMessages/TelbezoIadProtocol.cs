/*
 * Byte signalling protocol choice: H.248 is 0, SIP is 1.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadProtocol : byte
	{
		H248 = 0x0,
		Sip = 0x1,
	} // TelbezoIadProtocol
} // OltMessages
