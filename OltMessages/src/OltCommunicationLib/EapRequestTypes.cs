/*
 * Byte values 1 to 6 naming the request types an EAP request can carry.
 */
using System;

namespace OltCommunicationLib
{
	[Serializable]
	public enum EapRequestTypes : byte
	{
		Identity = 0x01,
		Notification = 0x02,
		NakResponseonly = 0x03,
		MD5_Challenge = 0x04,
		One_TimePasswordOTP = 0x05,
		GenericTokenCard = 0x06,
	} // EapRequestTypes
} // OltCommunicationLib
