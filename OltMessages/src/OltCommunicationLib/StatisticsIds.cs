/*
 * Byte ids 1 to 36, written in decimal, naming statistics counters. Traffic totals and
 * per-cast-type counts come first, then error counts and frame-size buckets, then queue and grant
 * counters, with MPCP counters last.
 */
using System;

namespace OltCommunicationLib
{
	[Serializable]
	public enum StatisticsIds : byte
	{
		Octetstransferred = 1,
		Totalframestransferred = 2,
		Unicastframestransferred = 3,
		Broadcastframestransferred = 4,
		Multicastframestransferred = 5,
		CRC_32Errors = 6,
		UndersizeFrames = 7,
		OversizeFrames = 8,
		Collisions = 9,
		/// <summary>
		/// Size buckets run from 10 to 16; the b prefix is needed because C# identifiers cannot
		/// start with a digit.
		/// </summary>
		b64OctetFrames = 10,
		b65_127OctetFrames = 11,
		b128_255OctetFrames = 12,
		b256_511OctetFrames = 13,
		b512_1023OctetFrames = 14,
		b1024_1518OctetFrames = 15,
		b1519PlusOctetFrames = 16,
		Framesdroppedqueueoverflow = 17,
		Octetsdroppedqueueoverflow = 18,
		Octetsdelayed = 19,
		Octetsgranted = 20,
		Octetsgrantedbutunused = 21,
		/// <summary>
		/// The name gives the unit: steps of 100 microseconds.
		/// </summary>
		MaximumDelayunitsof100usec = 22,
		CRC_8preambleErrors = 23,
		Linecodeerrors = 24,
		PauseFrames = 25,
		ErroredFrameSeconds = 26,
		ErroredFramePeriod = 27,
		ErroredFrameSecondsSummary = 28,
		MPCPFrames = 29,
		MPCPDiscoveryWindows = 30,
		MPCPDiscoveryTimeout = 31,
		MPCPRegisterRequests = 32,
		MPCPRegisterAcks = 33,
		MPCPRegisterReports = 34,
		MPCPGates = 35,
		MPCPRegisters = 36,
	} // StatisticsIds
} // OltCommunicationLib
