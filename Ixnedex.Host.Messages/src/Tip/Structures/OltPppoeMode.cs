/*
 * 16-bit PPPoE flags on bits 0, 1, 3, 4 and 5; bit 2 has no member.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltPppoeMode : ushort
    {
        None = 0,
        PppoeSnooping = 0x0001,
        PppoeAutoReport = 0x0002,
        SendPadtToServer = 0x0008,
        SendPadtToClient = 0x0010,
        PppoePlus = 0x0020,
    }
}
