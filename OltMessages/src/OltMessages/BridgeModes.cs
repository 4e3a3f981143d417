/*
 * Numbers bridging modes 0 to 15 in one byte, and adds a Flags enum of bridging options that can
 * be combined bitwise.
 */
using System;

namespace OltMessages
{
	/// <summary>
	/// DEPRECATED -- Use TELBEZO Bridge Modes
	/// </summary>
	[Serializable]
	public enum BridgeModes : byte
	{
		SimpleBridged = 0,
		DedicatedSingleVLAN = 1,
		DedicatedDoubleVLAN = 2,
		SharedVLAN = 3,
		TransparentVLAN = 4,
		TranslatedVLAN = 5,
		LinkCrossConnect = 6,
    PrioritizedVLAN = 7,
    PriorityCopySingleVLAN = 8,
    PriorityCopyDoubleVLAN = 9,
    PriorityCopySharedVLAN = 10,
    PrioritySharedVlan = 11,
    PrioritySimpleBridged = 12,
    TransparentPrioritySharedVlan = 13,
    TransparentVlanWithBroadcast = 14,
    DoubleTaggedSharedVlan = 15
    }

  /// <summary>
  /// Options are OR-ed together, and None at 0 means no option is set, so each new option needs its
  /// own bit, such as 0x02.
  /// </summary>
  [Flags]
  public enum BridgingOptions : byte
  {
    None = 0x00,
    AllowTaggedFramesOnSimpleBridge = 0x01,
  }
} // OltMessages
