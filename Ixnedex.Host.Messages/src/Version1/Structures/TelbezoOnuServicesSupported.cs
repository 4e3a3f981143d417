/*
 * Byte flag set of supported services, one bit each for GE, FE, VoIP and TDM; e.g. GePort | Voip
 * is 0x05.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;

    [Flags]
    public enum TelbezoOnuServicesSupported : byte
    {
        None = 0,
        GePort = (1 << 0x00),
        FePort = (1 << 0x01),
        Voip = (1 << 0x02),
        Tdm = (1 << 0x03)
    }
}
