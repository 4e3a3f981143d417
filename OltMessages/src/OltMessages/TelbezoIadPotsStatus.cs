/*
 * Uint POTS line status, 0 to 10, following a call from registration to release, then two failure
 * states.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoIadPotsStatus : uint
	{
				Registering = 0x00,
				Idle = 0x01,
				PickUp = 0x02,
				Dialing = 0x03,
				Ringing = 0x04,
				RingBack = 0x05,
				Connecting = 0x06,
				Connected = 0x07,
				ReleasingConnection = 0x08,
				PortRegistrationFailure = 0x09,
				PortNotActivated = 0x0A,
	} // TelbezoIadPotsStatus
} // OltMessages
