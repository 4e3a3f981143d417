/*
 * One-byte version where Telbezo21 is 33 (0x21) and Telbezo20 is 32 (0x20).
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoVersion : byte
    {
        Telbezo21 = 33,
        Telbezo20 = 32
    }
}
