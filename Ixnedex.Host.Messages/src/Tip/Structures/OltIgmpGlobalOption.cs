/*
 * 16-bit global IGMP flags on bits 0 to 2; zero is None.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltIgmpGlobalOption : ushort
    {
        None = 0,
        ForwardByL3DA = 0x0001,
        ForwardByL3SA = 0x0002,
        HostCopyAll = 0x0004,
    }

}
