/*
 * UniTx counter ids 0x01 to 0x13 in sequence. After the shared block up to 0x0C come pause frames,
 * drop counts and four collision counters at 0x10 to 0x13: single, multi, late and excessive.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatUniTx : byte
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
        PauseFrames = 0x0D,
        DroppedBytes = 0x0E,
        DroppedFrames = 0x0F,
        CollisionSingle = 0x10,
        CollisionMulti = 0x11,
        CollisionLate = 0x12,
        CollisionExcessive = 0x13,
        All = 0xFF
    }
}
