/*
 * 16-bit domain flags; only bits 0, 1, 14 and 15 are defined, and bits 2 to 13 have no member.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum DomainFlags : ushort
    {
        None = 0,
        DiscardUnknownMac = 0x0001,
        Dedicated = 0x0002,
        NotAutoActivate = 0x4000,
        TenGBypass = 0x8000,
    }
}
