/*
 * Byte values 0 to 7 choosing the frame field a filter looks at, from MAC addresses up to a
 * user-defined field.
 */
using System;

namespace OltCommunicationLib
{
	[Serializable]
	public enum FilterFieldSelect : byte
	{
		DestinationMACAddress = 0x00,
		SourceMACAddress = 0x01,
		LLID = 0x02,
		EtherType = 0x03,
		VLANtag = 0x04,
		Priority = 0x05,
		IPProtocolType = 0x06,
		UserDefined = 0x07,
	} // FilterFieldSelect
} // OltCommunicationLib
