/*
 * Byte values 0 to 7 for filter comparisons, with NeverMatch at 0, AlwaysMatch at 7, and tests for
 * a field's presence at 5 and 6.
 */
using System;

namespace OltCommunicationLib
{
	[Serializable]
	public enum FilterOperators : byte
	{
		NeverMatch = 0x00,
		EqualTo = 0x01,
		NotEqualTo = 0x02,
		LessThanOrEqualTo = 0x03,
		GreaterThanOrEqualTo = 0x04,
		MatchWhenFieldExists = 0x05,
		MatchWhenFieldDoesNotExist = 0x06,
		AlwaysMatch = 0x07,
	} // FilterOperators
} // OltCommunicationLib
