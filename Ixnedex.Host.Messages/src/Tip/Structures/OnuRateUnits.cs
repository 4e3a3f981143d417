/*
 * One-byte unit selector where 0, the default, is Kbps and 1 is FramesPerSec.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuRateUnits : byte
    {
        Kbps = 0x00,
        FramesPerSec = 0x01
    }
}
