/*
 * 16-bit port VLAN flags on bits 0 to 2; zero is None.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuPortVlanOptions : ushort
    {
        None = 0,
        ForceDefaultVid = 0x0001,
        ForceDefaultCoS = 0x0002,
        EnableCosForIP = 0x0004
    }
}
