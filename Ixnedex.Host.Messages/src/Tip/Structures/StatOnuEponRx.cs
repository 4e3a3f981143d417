/*
 * OnuEponRx counter ids 0x01 to 0x17 in sequence. It shares 0x01 to 0x0D with the other Rx groups,
 * then uses 0x0E for FcsErrors where LinkRx uses 0x0F, so a counter id must be read with its
 * group.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatOnuEponRx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        Rx64ByteFrames = 0x06,
        Rx65_127ByteFrames = 0x07,
        Rx128_255ByteFrames = 0x08,
        Rx256_511ByteFrames = 0x09,
        Rx511_1023ByteFrames = 0x0A,
        Rx1024_1518ByteFrames = 0x0B,
        Greater1518ByteFrames = 0x0C,
        UndersizeFrames = 0x0D,
        FcsErrors = 0x0E,
        Crc8Errors = 0x0F,
        LineCodeErr = 0x10,
        DroppedBytes = 0x11,
        DroppedFrames = 0x12,
        DelayedBytes = 0x13,
        DelayMax = 0x14,
        DelayThresh = 0x15,
        ErrFrames = 0x16,
        LaserPower = 0x17,
        All = 0xFF
    }
}
