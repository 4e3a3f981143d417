/*
 * 16-bit snooping flags on bits 0 to 2; zero gives None.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuIpmcSnoopingOptions : ushort
    {
        None = 0,
        DiscardOnUnknownDomain = 0x0001,
        AllowNullLeaves = 0x0002,
        AllowAllLeaves = 0x0004,
    }

}
