/*
 * Byte ids 128 to 130, each with the high bit set, naming alarm modifiers.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum AlarmModifierType : byte
	{
			SoakInterval = 128,
			SampleInterval = 129,
			GpioOutput = 130,
	}//AlarmModifierType
} // OltMessages
