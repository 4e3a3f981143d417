/*
 * Declares the two ways a domain link can be allocated, as a ushort enum that links pack as a
 * UInt16, plus a descriptor that lists its entries for the message framework.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum DomainLinkAllocOption : ushort
    {
        UseBroadcast = 0x0000,
        AllocMcast = 0xFFFF
    }


    [DescriptorType(typeof(DomainLinkAllocOption))]
    sealed class DomainLinkAllocOptionDescriptor : EnumDescriptor<DomainLinkAllocOption,UInt16>
    {
        public override string ShortName
        {
            get { return "DomainLinkAllocOption"; }
        }

        public override string LongName
        {
            get { return "Domain Link Alloc Option"; }
        }

        public override string Description
        {
            get { return "Different possible ways to allocate a link within a domain"; }
        }

        public override ICategory Category
        {
            get { return Categories.Domain; }
        }

        /// <summary>
        /// False means the two values are alternatives, not bits to combine.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        /// <summary>
        /// The names and values here must stay in step with the enum members above.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            var ret = new EnumEntryDescriptor<UInt16>[2];
            ret[0] = new EnumEntryDescriptor<UInt16>("UseBroadcast", "Use Broadcast", "Use the broadcast link", 0x0000);
            ret[1] = new EnumEntryDescriptor<UInt16>("AllocMcast", "Alloc Mcast", "Allocate a multicast link", 0xFFFF);
            return ret;
        }
    }

}
