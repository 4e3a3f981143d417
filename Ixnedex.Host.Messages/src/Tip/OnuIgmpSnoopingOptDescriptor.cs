/*
 * Describes OnuIgmpSnoopingOpt as a Byte enumeration of two snooping options in the IGMP category.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuIgmpSnoopingOptDescriptor : EnumDescriptor<OnuIgmpSnoopingOpt, Byte>
    {
        public OnuIgmpSnoopingOptDescriptor()
            : base("OnuIgmpSnoopingOpt", "ONU IGMP Snooping Opt", "ONU IGMP snooping options", Categories.Igmp, true)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The values are separate bits, so both directions can be disabled together as 0x1 |
            // 0x2 = 0x3; zero has no entry.
            EnumEntryDescriptor<Byte>[] result = { 
              new EnumEntryDescriptor<Byte>("DisableDnForwarding", "Disable Dn Forwarding", "Disable downstream forwarding", 0x1),
                new EnumEntryDescriptor<Byte>("DisableUpForwarding", "Disable Up Forwarding", "Disable upstream forwarding", 0x2),
                  };
            return result;
        }
    }
}
