/*
 * Describes the byte-backed OnuMulticastFwdQualifiers enumeration as a set of flags, giving each
 * forwarding qualifier a name, spaced label, description and single-bit value so several can be
 * combined.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OnuMulticastFwdQualifiersDescriptor : EnumDescriptor<OnuMulticastFwdQualifiers, byte>
	{
		public override string ShortName { get { return "OnuMulticastFwdQualifiers"; } }

		public override string LongName { get { return "ONU Multicast Fwd Qualifiers"; } }

		public override string Description { get { return "Qualifiers for multicast frame forwarding"; } }
		
		public override ICategory Category { get { return Categories.Igmp; } }
		
		public override bool Flags { get { return true; } }
		
		/// <summary>
		/// Each value is a distinct bit from 1 to 0x10, so combinations are unambiguous: Vlan plus
		/// IPDA is 2 | 4 = 6, and all five together give 0x1F.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
				{
					new EnumEntryDescriptor<byte>("L2DA", "L2 D A", "L2 (MAC) destination address", 1),
					new EnumEntryDescriptor<byte>("Vlan", "Vlan", "VLAN tag", 2),
					new EnumEntryDescriptor<byte>("IPDA", "I P D A", "IP destination address", 4),
					new EnumEntryDescriptor<byte>("IPSA", "I P S A", "IP source address", 8),
					new EnumEntryDescriptor<byte>("LogicalLink", "Logical Link", "Logical link ID", 0x10),
				};
		}
	}
	
}
