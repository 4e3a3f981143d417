/*
 * Statistic option bits in one byte, combinable with OR; e.g. Reset | NoZeroes is 0x05.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum StatFlags : byte
    {
        None = 0,
        Reset = (1 << 0x00),
        NotSupported = (1 << 0x01),
        NoZeroes = (1 << 0x02),
        SilentAlarm = (1 << 0x03),
    }
}
