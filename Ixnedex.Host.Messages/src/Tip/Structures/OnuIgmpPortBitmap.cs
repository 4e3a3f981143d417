/*
 * One bit per port, from Port1 at bit 0 to Port8 at bit 7, so ports 1 and 3 give 0x05.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuIgmpPortBitmap : byte
    {
        None = 0x00,
        Port1 = 0x01,
        Port2 = 0x02,
        Port3 = 0x04,
        Port4 = 0x08,
        Port5 = 0x10,
        Port6 = 0x20,
        Port7 = 0x40,
        Port8 = 0x80
    }
}
