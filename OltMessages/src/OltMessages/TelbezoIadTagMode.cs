/*
 * Byte tag handling: passthrough 0, tag 1, VLAN stacking 2.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadTagMode : byte
	{
		Passthrough = 0x0,
		Tag = 0x1,
		VlanStacking = 0x2,
	} // TelbezoIadTagMode
} // OltMessages
