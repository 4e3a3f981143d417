/*
 * Maps the TELBEZO 2.1 IAD port codec mode enum to display metadata, with uint as its underlying
 * value type and no flag combinations.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class Telbezo21IadPortCodecModeDescriptor : EnumDescriptor<Telbezo21IadPortCodecMode, uint>
	{
		public Telbezo21IadPortCodecModeDescriptor() : base("Telbezo21IadPortCodecMode", //Name
			"TELBEZO 2.1 IAD Port Codec Mode",//Label
			"TELBEZO 2.1 IAD Port Codec Mode",//Description
			Categories.Telbezo,
			false) //Is Flags
		{
		}

		public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
		{
			// There are six entries, one per enum member, and each value is cast from the enum, so
			// G711a gives 0 and T38 gives 5; a member added to the enum appears here only if an
			// entry is added too. Labels are upper-cased forms of the names.
			return new EnumEntryDescriptor<uint>[] {
				new EnumEntryDescriptor<uint>("G711a", //Name
					"G711A", //Label
					"G.711 A", //Description
					(uint)Telbezo21IadPortCodecMode.G711a),
				new EnumEntryDescriptor<uint>("G729", //Name
					"G729", //Label
					"G.729", //Description
					(uint)Telbezo21IadPortCodecMode.G729),
				new EnumEntryDescriptor<uint>("G711u", //Name
					"G711U", //Label
					"G.711 U", //Description
					(uint)Telbezo21IadPortCodecMode.G711u),
				new EnumEntryDescriptor<uint>("G723", //Name
					"G723", //Label
					"G.723", //Description
					(uint)Telbezo21IadPortCodecMode.G723),
				new EnumEntryDescriptor<uint>("G726", //Name
					"G726", //Label
					"G.726", //Description
					(uint)Telbezo21IadPortCodecMode.G726),
				new EnumEntryDescriptor<uint>("T38", //Name
					"T38", //Label
					"T.38", //Description
					(uint)Telbezo21IadPortCodecMode.T38),
			};
		}
	}
}
