/*
 * Maps the TELBEZO 2.1 ONU port type enum to display metadata with byte values and no flag
 * combinations.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class Telbezo21OnuPortTypeDescriptor : EnumDescriptor<Telbezo21OnuPortType, byte>
	{
		public Telbezo21OnuPortTypeDescriptor() : base("Telbezo21OnuPortType", //Name
			"TELBEZO 2.1 ONU Port Type",//Label
			"TELBEZO 2.1 ONU Port Type",//Description
			Categories.Telbezo,
			false) //Is Flags
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Values are cast from the enum and run from 1 for Ethernet to 6 for OtherPort; no
			// entry has the value 0, so a default-initialized Telbezo21OnuPortType, which is 0,
			// matches none of them. Some labels add spacing to the name, such as Adsl2Plus shown
			// as ADSL 2+.
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Ethernet", //Name
					"Ethernet", //Label
					"Ethernet port", //Description
					(byte)Telbezo21OnuPortType.Ethernet),
				new EnumEntryDescriptor<byte>("VoIP", //Name
					"VoIP", //Label
					"VoIP port", //Description
					(byte)Telbezo21OnuPortType.VoIP),
				new EnumEntryDescriptor<byte>("Adsl2Plus", //Name
					"ADSL 2+", //Label
					"ADSL2+ port", //Description
					(byte)Telbezo21OnuPortType.Adsl2Plus),
				new EnumEntryDescriptor<byte>("Vdsl2", //Name
					"VDSL 2", //Label
					"VDSL2 port", //Description
					(byte)Telbezo21OnuPortType.Vdsl2),
				new EnumEntryDescriptor<byte>("E1", //Name
					"E1", //Label
					"E1 port", //Description
					(byte)Telbezo21OnuPortType.E1),
				new EnumEntryDescriptor<byte>("OtherPort", //Name
					"Other Port", //Label
					"Other port type (reserved for future use)", //Description
					(byte)Telbezo21OnuPortType.OtherPort),
			};
		}
	}
}
