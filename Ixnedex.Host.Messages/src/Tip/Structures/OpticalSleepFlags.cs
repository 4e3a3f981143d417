/*
 * Optical sleep parts as one bit each in a 32-bit mask, combinable with OR.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum OpticalSleepFlags : uint
    {
        None = 0,
        Tx = (1 << 0x00),
        Rx = (1 << 0x01),
        Serdes = (1 << 0x02),
    }
}
