/*
 * Describes the OltIgmpFrmOpt enum to the message framework as a byte-backed type in the Igmp
 * category, listing each named value with a display name, a description and its byte value.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltIgmpFrmOptDescriptor : EnumDescriptor<OltIgmpFrmOpt,Byte>
    {
        public OltIgmpFrmOptDescriptor()
            : base(
                "OltIgmpFrmOpt",
                "OLT IGMP Frm Opt",
                "IGMP frame options",
                Categories.Igmp,
                true          
            )
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The values 1, 2 and 4 are each a distinct single bit.
            return new[] {    				
				new EnumEntryDescriptor<Byte>("DoNotProcessFrame","Do Not Process Frame","Do not let the IGMP proxy proccess the frame", (Byte)1),
				new EnumEntryDescriptor<Byte>("FwdIfJoined","Fwd If Joined","Forward if the multicast address is being forwarded", (Byte)2),
				new EnumEntryDescriptor<Byte>("FwdIfNotJoined","Fwd If Not Joined","Forward if the multicast address is not being forwarded", (Byte)4),
				};
        }
    }

}
