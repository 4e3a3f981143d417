/*
 * Flag bits for OAM support kinds; several can be combined in one byte.
 */
using System;

namespace Utilities
{
    [Flags]
    public enum OamSupport : byte
    {
        Ixnedex = 0x01,
        Telbezo = 0x02,
    }
}
