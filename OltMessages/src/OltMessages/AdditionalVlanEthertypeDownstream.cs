/*
 * Byte option: 0 for no option, 1 to tag downstream frames.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum AdditionalVlanEthertypeDownstream : byte
	{    
			NoOption = 0x00,
			TagDownstream = 0x01,
	} // AdditionalVlanEthertypeDownstream
} // OltMessages
