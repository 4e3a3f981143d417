/*
 * OnuQueue counter ids 0x01 to 0x07; it follows OltQueue's order but has no disabled counters, so
 * the delay ids start at 0x05.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatOnuQueue : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        DroppedBytes = 0x03,
        DroppedFrames = 0x04,
        DelayedBytes = 0x05,
        Delay = 0x06,
        DelayThresh = 0x07,
        All = 0xFF
    }
}
