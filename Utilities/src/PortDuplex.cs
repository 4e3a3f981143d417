/*
 * Byte-sized port duplex setting: 0 for half duplex, 1 for full.
 */
using System;

namespace Utilities
{
    public enum PortDuplex : byte
    {
        Half = 0,
        Full = 1
    }
}
