/*
 * OnuEponTx counter ids 0x01 to 0x16 in sequence. After the shared 0x01 to 0x0C block come drop
 * and delay counters at 0x0D to 0x11, matching OnuLinkTx at the same ids, then unused bytes and
 * four laser readings.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatOnuEponTx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        Tx64ByteFrames = 0x06,
        Tx65_127ByteFrames = 0x07,
        Tx128_255ByteFrames = 0x08,
        Tx256_511ByteFrames = 0x09,
        Tx511_1023ByteFrames = 0x0A,
        Tx1024_1518ByteFrames = 0x0B,
        Greater1518ByteFrames = 0x0C,
        DroppedBytes = 0x0D,
        DroppedFrames = 0x0E,
        DelayedBytes = 0x0F,
        DelayMax = 0x10,
        DelayThresh = 0x11,
        UnusedBytes = 0x12,
        LaserPower = 0x13,
        LaserVcc = 0x14,
        LaserBias = 0x15,
        LaserTemp = 0x16,
        All = 0xFF
    }
}
