/*
 * Byte-wide speed mask on bits 0 to 2, so OneG|TenG gives 0x05.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum EponSpeeds : byte
    {
        None = 0,
        OneG = 0x01,
        TwoG = 0x02,
        TenG = 0x04,
    }
}
