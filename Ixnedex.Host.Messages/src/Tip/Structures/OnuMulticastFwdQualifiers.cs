/*
 * Byte mask on bits 0 to 4, with the same bit values as the ushort OnuIgmpFwdWays.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuMulticastFwdQualifiers : byte
    {
        None = 0x00,
        L2DA = 0x01,
        Vlan = 0x02,
        IPDA = 0x04,
        IPSA = 0x08,
        LogicalLink = 0x10
    }
}
