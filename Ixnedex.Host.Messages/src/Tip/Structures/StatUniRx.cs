/*
 * UniRx counter ids 0x01 to 0x12 in sequence. Ids 0x01 to 0x0E match NniRx one for one, and 0x0F
 * onward hold pause, length, alignment and CRC-32 error counts.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatUniRx : byte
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
        OversizeFrames = 0x0E,
        PauseFrames = 0x0F,
        LengthErr = 0x10,
        AlignmentErr = 0x11,
        Crc32Err = 0x12,
        All = 0xFF
    }
}
