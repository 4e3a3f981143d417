/*
 * NniRx counter ids 0x01 to 0x13 in sequence. Ids 0x01 to 0x0D line up with LinkRx, UniRx and
 * OnuEponRx; after that each group numbers its own counters, e.g. CrcErrors is 0x0F here.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatNniRx : byte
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
        CrcErrors = 0x0F,
        PauseFrames = 0x10,
        AlignError = 0x11,
        ErroredBytes = 0x12,
        LineCodeErrors = 0x13,
        All = 0xFF
    }
}
