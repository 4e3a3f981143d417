/*
 * Describes the byte-backed OltIgmpFrmOpt enum to the message framework. The base call supplies
 * its name, display name, description, Igmp category and a flag, and GetEntries gives each value
 * its display text.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OltIgmpFrmOptDescriptor : EnumDescriptor<OltIgmpFrmOpt, byte>
    {
        public OltIgmpFrmOptDescriptor()
            : base("OltIgmpFrmOpt", "OLT IGMP Frm Opt", "IGMP frame options", Categories.Igmp, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry's value is the enum member cast to byte, which matches the underlying
            // type named in the base class.
            return new EnumEntryDescriptor<byte>[]
                   {
                         new EnumEntryDescriptor<byte>("DoNotProcessFrame", "Do Not Process Frame", "Do not let the IGMP proxy proccess the frame", ((byte)(OltIgmpFrmOpt.DoNotProcessFrame)))
                       , new EnumEntryDescriptor<byte>("FwdIfJoined", "Fwd If Joined", "Forward if the multicast address is being forwarded", ((byte)(OltIgmpFrmOpt.FwdIfJoined)))
                       , new EnumEntryDescriptor<byte>("FwdIfNotJoined", "Fwd If Not Joined", "Forward if the multicast address is not being forwarded", ((byte)(OltIgmpFrmOpt.FwdIfNotJoined)))
                   };
        }
    }
}
