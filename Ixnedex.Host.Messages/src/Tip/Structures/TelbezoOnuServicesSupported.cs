/*
 * Byte mask of service bits 0 to 3, so GePort|Voip gives 0x05.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum TelbezoOnuServicesSupported : byte
    {
        None = 0x00,
        GePort = 0x01,
        FePort = 0x02,
        Voip = 0x04,
        Tdm = 0x08
    }
}
