/*
 * 16-bit IGMP options in which bits 2–3 and 4–5 form two-bit IGMP and MLD mode fields, e.g.
 * IgmpModeBit0|IgmpModeBit1 = 0x000C.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltIgmpOptions : ushort
    {
        None = 0,
        CheckIgmpCheckSum = 0x0001,
        CheckIgmpIpCheckSum = 0x0002,
        IgmpModeBit0 = 0x0004,
        IgmpModeBit1 = 0x0008,
        MldModeBit0 = 0x0010,
        MldModeBit1 = 0x0020,
    }
}
