using System;

namespace OltMessages
{
 	/// <summary>
	/// Autonomous Mode
	/// </summary>
	[Serializable]
	public enum AutonomousGeneration : byte
	{
			/// <summary>
			/// The values are sent in messages as a single byte.
			/// </summary>
			Off = 0x00,
			On = 0x01,
	}
} // OltMessages
