/*
 * OnuLinkRx counter ids 0x01 to 0x1A in sequence. Drop and delay counters at 0x0F to 0x13 sit two
 * ids lower than in OnuEponRx (0x11 to 0x15), which puts Crc8Errors and LineCodeErr first; here
 * LineCodeErr comes last at 0x1A.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatOnuLinkRx : byte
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
        DroppedBytes = 0x0F,
        DroppedFrames = 0x10,
        DelayedBytes = 0x11,
        DelayMax = 0x12,
        DelayThresh = 0x13,
        OamFrames = 0x14,
        ErrFrames = 0x15,
        ErrFramePeriods = 0x16,
        ErrFrameSummary = 0x17,
        MpcpGates = 0x18,
        MpcpRegister = 0x19,
        LineCodeErr = 0x1A,
        All = 0XFF
    }
}
