/*
 * Byte mask with the same four bit values as EponReportModes, e.g. Ixnedex|Telbezo = 0x03.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuReportingFormats : byte
    {
        None = 0,
        Ixnedex = 0x01,
        Telbezo = 0x02,
        Ntt = 0x04,
        Manual = 0x08,
    }
}
