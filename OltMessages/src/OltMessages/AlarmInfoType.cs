using System;

namespace OltMessages
{
 	/// <summary>
	/// Data Types for Alarm Configuration Info
	/// *	All 1's indicates unknown information or inapplicable.
	/// </summary>
	[Serializable]
	public enum AlarmInfoType : byte
	{    
			None = 0x00,
			Threshold = 0x01,
			Range = 0x02,
			/// <summary>
			/// There is no value 0x03; the numbers are sent in messages and must stay as they are.
			/// </summary>
			ThresholdSigned = 0x04,
			Zero = 0x05,
			Test = 0xFF,
	}//AlarmInfoType
} // OltMessages
