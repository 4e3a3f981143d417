/*
 * Byte mask of enhanced options on bits 1 to 7; bit 0 has no member, so a raw 0x01 prints as a
 * number.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum LaserInfoEnhancedOptions : byte
    {
        None = 0,
        RateSelect = 0x02,
        AppSelect = 0x04,
        SoftRateSelect = 0x08,
        SoftRxLoS = 0x10,
        SoftTxFault = 0x20,
        SoftTxDisable = 0x40,
        AlarmWarningFlags = 0x80
    }
}
