/*
 * Flag bits naming test chip sets; values combine with bitwise OR into one int.
 */
using System;

namespace Utilities
{
    [Flags]
    public enum TestChipSet
    {
        None = 0x00,
        General = 0x01,
        Tk3701 = 0x02,
        Tk3711Y = 0x04,
        Tk3711Z = 0x08,
        Tk3713 = 0x10,
        Tk3714 = 0x20
    }
}
