/*
 * Byte yes/no flag where Yes is 1 and No is 0; the order of the declarations does not change these
 * values.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum AllowSimpleBridging : byte
	{
			Yes = 0x01,
			No = 0x00,
	} // AllowSimpleBridging
} // OltMessages
