/*
 * Int-backed codes 1 to 4 naming the EAP packet kinds.
 */
using System;

namespace OltCommunicationLib
{
	[Serializable]
	public enum EapCodes : int
	{
		Request = 0x01,
		Response = 0x02,
		Success = 0x03,
		Failure = 0x04,
	} // EapCodes
} // OltCommunicationLib
