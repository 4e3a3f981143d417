/*
 * Defines byte-sized IGMP frame option bits and the descriptor that presents them as flags. Values
 * combine by OR; for example FwdIfJoined with FwdIfNotJoined is 6.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Enum

    [Flags]
    public enum OltIgmpFrmOpt : byte
    {
        /// <summary>
        /// The zero value means no options; the descriptor lists only the three nonzero bits.
        /// </summary>
        None = 0,
        DoNotProcessFrame = 1,
        FwdIfJoined = 2,
        FwdIfNotJoined = 4
    }

    #endregion

    #region Descriptor

    internal sealed class OltIgmpFrmOptDescriptor : EnumDescriptor<OltIgmpFrmOpt, Byte>
    {
        public override String ShortName { get { return "OltIgmpFrmOpt"; } }
        public override String LongName { get { return "OLT IGMP Frm Opt"; } }
        public override String Description { get { return "IGMP frame options"; } }

        public override ICategory Category { get { return Categories.Igmp; } }
        /// <summary>
        /// True, so the values are treated as combinable bits rather than one choice.
        /// </summary>
        public override Boolean Flags { get { return true; } }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new EnumEntryDescriptor<Byte>[] {
                new EnumEntryDescriptor<byte>("DoNotProcessFrame", "Do Not Process Frame", "Do not let the IGMP proxy proccess the frame", 1),
                new EnumEntryDescriptor<byte>("FwdIfJoined", "Fwd If Joined", "Forward if the multicast address is being forwarded", 2),
                new EnumEntryDescriptor<byte>("FwdIfNotJoined", "Fwd If Not Joined", "Forward if the multicast address is not being forwarded", 4),
            };
        }
    }

    #endregion
}
