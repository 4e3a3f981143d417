/*
 * OltQueue counter ids 0x01 to 0x09: bytes and frames, then dropped, disabled and delayed counts,
 * with delay limits last.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatOltQueue : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        DroppedBytes = 0x03,
        DroppedFrames = 0x04,
        DisabledBytes = 0x05,
        DisabledFrames = 0x06,
        DelayedBytes = 0x07,
        MaxPktDelay = 0x08,
        DelayThreshold = 0x09,
        All = 0xFF
    }
}
