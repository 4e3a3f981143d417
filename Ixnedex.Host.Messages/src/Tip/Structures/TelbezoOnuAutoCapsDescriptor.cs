/*
 * Declares one enumeration of ONU auto-negotiation abilities for the message framework, as 31
 * named ushort values. The constructor hands the base EnumDescriptor the names, description and
 * category, and GetEntries supplies the value list. Each entry carries a short name, a spaced
 * display name, a third name equal to the short name, and its number. The values rise from 0 to
 * 8029 with wide gaps, so they cannot be treated as indexes or as a dense range.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// The abilities are plain values held in a ushort, not bit flags, so a value names exactly one
	/// ability and values cannot be combined.
	/// </summary>
	internal class TelbezoOnuAutoCapsDescriptor : EnumDescriptor<TelbezoOnuAutoCaps, ushort>
	{
		/// <summary>
		/// Passes only fixed metadata to the base. The category is Categories.Telbezo, the same one
		/// the ONU capabilities record descriptor uses, so both are grouped together.
		/// </summary>
		public TelbezoOnuAutoCapsDescriptor()
			: base(
				shortName: "TelbezoOnuAutoCaps",
				longName: "Telbezo ONU Auto Caps",
				description: "ONU auto-negotiation abilities. For further details see 802.3 2005 Section 2 30.6.1.1.1.5/6",
				category: Categories.Telbezo,
				isFlags: false
			)
		{
		}

		/// <summary>
		/// The numbers are not contiguous, and the largest (8029) goes beyond one byte, which is
		/// why the underlying type is ushort. Each value must stay equal to its number in the
		/// listed standard section.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// Each call builds a new array, so callers that change the returned sequence do not
			// affect later calls. The entries are in ascending order of value, and no two share a
			// name or a number, so a value read back matches at most one entry. Some numbers are
			// neighbours, such as 312 to 315 or 491 to 493, so a new entry must not reuse a gap
			// value by accident.
			return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("OamAutoCapGlobal", "Oam Auto Cap Global", "OamAutoCapGlobal", 0),
                new EnumEntryDescriptor<ushort>("OamAutoCapOther", "Oam Auto Cap Other", "OamAutoCapOther", 1),
                new EnumEntryDescriptor<ushort>("OamAutoCapUnknown", "Oam Auto Cap Unknown", "OamAutoCapUnknown", 2),
                new EnumEntryDescriptor<ushort>("OamAutoCap10T", "Oam Auto Cap10 T", "OamAutoCap10T", 14),
                new EnumEntryDescriptor<ushort>("OamAutoCap100T4", "Oam Auto Cap100 T4", "OamAutoCap100T4", 23),
                new EnumEntryDescriptor<ushort>("OamAutoCap100TX", "Oam Auto Cap100 T X", "OamAutoCap100TX", 25),
                new EnumEntryDescriptor<ushort>("OamAutoCap100T2", "Oam Auto Cap100 T2", "OamAutoCap100T2", 32),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000X", "Oam Auto Cap1000 X", "OamAutoCap1000X", 36),
                new EnumEntryDescriptor<ushort>("OamAutoCapRemFault1", "Oam Auto Cap Rem Fault1", "OamAutoCapRemFault1", 37),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000T", "Oam Auto Cap1000 T", "OamAutoCap1000T", 40),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseX", "Oam Auto Cap10 G Base X", "OamAutoCap10GBaseX", 48),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseR", "Oam Auto Cap10 G Base R", "OamAutoCap10GBaseR", 49),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseW", "Oam Auto Cap10 G Base W", "OamAutoCap10GBaseW", 50),
                new EnumEntryDescriptor<ushort>("OamAutoCap10TFD", "Oam Auto Cap10 T F D", "OamAutoCap10TFD", 142),
                new EnumEntryDescriptor<ushort>("OamAutoCap100TXFD", "Oam Auto Cap100 T X F D", "OamAutoCap100TXFD", 252),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxPause", "Oam Auto Cap Fdx Pause", "OamAutoCapFdxPause", 312),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxAPause", "Oam Auto Cap Fdx A Pause", "OamAutoCapFdxAPause", 313),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxSPause", "Oam Auto Cap Fdx S Pause", "OamAutoCapFdxSPause", 314),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxBPause", "Oam Auto Cap Fdx B Pause", "OamAutoCapFdxBPause", 315),
                new EnumEntryDescriptor<ushort>("OamAutoCap100T2FD", "Oam Auto Cap100 T2 F D", "OamAutoCap100T2FD", 322),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000XFD", "Oam Auto Cap1000 X F D", "OamAutoCap1000XFD", 362),
                new EnumEntryDescriptor<ushort>("OamAutoCapRemFault2", "Oam Auto Cap Rem Fault2", "OamAutoCapRemFault2", 372),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000TFD", "Oam Auto Cap1000 T F D", "OamAutoCap1000TFD", 402),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseLX4", "Oam Auto Cap10 G Base L X4", "OamAutoCap10GBaseLX4", 481),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseER", "Oam Auto Cap10 G Base E R", "OamAutoCap10GBaseER", 491),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseLR", "Oam Auto Cap10 G Base L R", "OamAutoCap10GBaseLR", 492),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseSR", "Oam Auto Cap10 G Base S R", "OamAutoCap10GBaseSR", 493),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseEW", "Oam Auto Cap10 G Base E W", "OamAutoCap10GBaseEW", 501),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseLW", "Oam Auto Cap10 G Base L W", "OamAutoCap10GBaseLW", 502),
                new EnumEntryDescriptor<ushort>("OamAutoCap10GBaseSW", "Oam Auto Cap10 G Base S W", "OamAutoCap10GBaseSW", 503),
                new EnumEntryDescriptor<ushort>("OamAutoCapIsoEthernet", "Oam Auto Cap Iso Ethernet", "OamAutoCapIsoEthernet", 8029),
            };
		}
	}
}
