/*
 * Uint commands to re-register (0), log out (1) or reset (2).
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadOperation : uint
	{
				ReRegister = 0x00,
				Logout = 0x01,
				Reset = 0x02,
	}  // TelbezoIadOperation
} // OltMessages
