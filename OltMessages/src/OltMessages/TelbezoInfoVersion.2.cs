/*
 * Byte version ids whose hex values match their names: 0x20 and 0x21.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoInfoVersion : byte
	{
		Version20 = 0x20,
		Version21 = 0x21,
	} // TelbezoInfoVersion
} // OltMessages
