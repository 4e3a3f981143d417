using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A class to describe the OnuIgmpFwdWays enumeration
	/// </summary>
	class OnuIgmpFwdWaysDescriptor : EnumDescriptor<OnuIgmpFwdWays, UInt16>
	{
		/// <summary>
		/// Constructs a new OnuIgmpFwdWaysDescriptor
		/// </summary>
		public OnuIgmpFwdWaysDescriptor()
			: base("OnuIgmpFwdWays", "ONU IGMP Fwd Ways", "Ways to forward IGMP frames", Categories.Igmp, true)
		{
		}

		/// <summary>
		/// Gets the entries for the enumeration
		/// </summary>
		/// <returns>An enumerator for <see cref="EnumEntryDescriptor"/>s</returns>
		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// The values are single bits (1, 2, 4, 8, 16), so they combine as flags; for example
			// 1|2 = 3 means MAC and VLAN. The true passed to the base constructor goes with this
			// flag use.
			return new EnumEntryDescriptor<UInt16>[]
			{
				new EnumEntryDescriptor<UInt16>("L2DestAddr", "L2 Dest Addr", "L2 (MAC) destination address", 1),
				new EnumEntryDescriptor<UInt16>("Vlan", "Vlan", "VLAN tag", 2),
				new EnumEntryDescriptor<UInt16>("IpDa", "IP Da", "IP destination address", 4),
				new EnumEntryDescriptor<UInt16>("IpSa", "IP Sa", "IP source address", 8),
				new EnumEntryDescriptor<UInt16>("LogicalLink", "Logical Link", "Logical link ID", 16),
			};
		}
	}
}
