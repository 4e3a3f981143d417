/*
 * 32-bit flag mask whose only option is Reset in bit 0.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;

    [Flags]
    public enum IgmpStatsFlags : uint
    {
        None = 0,
        Reset = (1 << 0x00)
    }
}
