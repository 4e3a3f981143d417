/*
 * Byte option: 0 for no option, 1 to tag upstream frames.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum AdditionalVlanEthertypeUpstream : byte
	{    
			NoOption = 0x00,
			TagUpstream = 0x01,
	}  // AdditionalVlanEthertypeUpstream
} // OltMessages
