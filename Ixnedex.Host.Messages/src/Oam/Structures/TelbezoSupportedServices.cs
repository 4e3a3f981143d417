/*
 * One-byte bit set of supported services; each member is a single bit, and members combine with
 * bitwise OR.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;

    [Flags]
    public enum TelbezoSupportedServices : byte
    {
        None = 0,
        GEPort = 1,
        FEPort = 2,
        Voip = 4,
        Tdm = 8,
    }
}
