/*
 * Thirty-two-bit Fec state codes from 0 to 3, with 0 as Uninitialized.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoFecState : uint
    {
        Uninitialized = 0x0u,
        Unknown = 0x1u,
        Enabled = 0x2u,
        Disabled = 0x3u,
    }
}
