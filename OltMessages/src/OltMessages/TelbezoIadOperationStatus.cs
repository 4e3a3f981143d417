/*
 * Uint IAD status, 0 to 4, running from registering through success, fault and logout to
 * restarting.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadOperationStatus : uint
	{
				Registering = 0x0,
				RegistrationSuccessful = 0x01,
				IadFault = 0x02,
				Logout = 0x03,
				IadRestarting = 0x04,
	} // TelbezoIadOperationStatus
} // OltMessages
