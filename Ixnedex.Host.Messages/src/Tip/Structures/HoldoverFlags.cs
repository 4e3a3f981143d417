/*
 * Byte-wide flags with one defined bit; with bit 0 clear the value is None.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum HoldoverFlags : byte
    {
        None = 0,
        ReRangeEnable = 0x01
    }
}
