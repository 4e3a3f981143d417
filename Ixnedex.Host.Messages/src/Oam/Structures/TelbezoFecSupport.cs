/*
 * Thirty-two-bit Fec support codes from 1 to 3; zero has no name.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoFecSupport : uint
    {
        Unknown = 0x1u,
        Supported = 0x2u,
        NotSupported = 0x3u,
    }
}
