/*
 * Describes the DomainLinkAllocOption enum, stored as a ushort, with two named entries for how a
 * link is allocated within a domain.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class DomainLinkAllocOptionDescriptor : EnumDescriptor<DomainLinkAllocOption, ushort>
	{
		public DomainLinkAllocOptionDescriptor()
			: base("DomainLinkAllocOption", "Domain Link Alloc Option", "Different possible ways to allocate a link within a domain", Categories.Domain, false)
		{
		}

		/// <summary>
		/// UseBroadcast is 0 and AllocMcast is 0xFFFF, the largest ushort value.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			return new EnumEntryDescriptor<ushort>[]
			{
				new EnumEntryDescriptor<ushort>("UseBroadcast", "Use Broadcast", "Use the broadcast link", (ushort)0)
				,new EnumEntryDescriptor<ushort>("AllocMcast", "Alloc Mcast", "Allocate a multicast link", (ushort)0xFFFF)
			};
		}
	}
}
