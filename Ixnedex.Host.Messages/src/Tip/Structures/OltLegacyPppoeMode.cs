/*
 * 16-bit PPPoE flags on bits 0 to 3. SendPadtToServer is 0x0002 here but 0x0008 in OltPppoeMode,
 * so the two masks do not cast into each other.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltLegacyPppoeMode : ushort
    {
        None = 0,
        SnoopingEnable = 0x0001,
        SendPadtToServer = 0x0002,
        SendPadtToClient = 0x0004,
        PppoePlusEnable = 0x0008,
    }
}
