/*
 * Telbezo20 is 0, Telbezo20Extended 64 (bit 6, 0x40) and Telbezo21 128 (bit 7, 0x80).
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoVersionInfo : byte
    {
        Telbezo21 = 128,
        Telbezo20 = 0,
        Telbezo20Extended = 64,
    }
}
