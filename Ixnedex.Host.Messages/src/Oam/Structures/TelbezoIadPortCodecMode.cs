/*
 * Thirty-two-bit codec codes for an Iad port, numbered 0 to 5.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoIadPortCodecMode : uint
    {
        G711a = 0u,
        G729 = 1u,
        G711u = 2u,
        G723 = 3u,
        G726 = 4u,
        T38 = 5u,
    }
}
