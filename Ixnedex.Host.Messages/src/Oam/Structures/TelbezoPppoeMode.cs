/*
 * One-byte PPPoE authentication modes, with Auto as zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoPppoeMode : byte
    {
        Auto = 0,
        Chap = 1,
        Pap = 2,
    }
}
