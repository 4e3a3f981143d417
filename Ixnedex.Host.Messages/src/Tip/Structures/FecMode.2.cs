/*
 * One-byte FEC setting with four exclusive values, 0 to 3, not a mask.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum FecMode : byte
    {
        Off = 0,
        On = 1,
        PerLink = 2,
        PerOnu = 3,
    }
}
