/*
 * 16-bit forwarding qualifiers on bits 0 to 4, matching the byte-wide OnuMulticastFwdQualifiers
 * bit for bit.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuIgmpFwdWays : ushort
    {
        None = 0x00,
        L2DestAddr = 0x0001,
        Vlan = 0x0002,
        IpDa = 0x0004,
        IpSa = 0x0008,
        LogicalLink = 0x0010
    }
}
