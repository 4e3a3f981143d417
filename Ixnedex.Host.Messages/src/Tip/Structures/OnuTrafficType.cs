/*
 * Traffic kinds as single bits in one byte, so several can be combined with bitwise OR; None (0)
 * selects none of them.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum OnuTrafficType : byte
    {
        None = 0x00,
        Broadcast = (1 << 0x00),
        Multicast = (1 << 0x01),
        ReservedMulticast = (1 << 0x02),
        Unicast = (1 << 0x03),
        UnknownUnicast = (1 << 0x04),
    }
}
