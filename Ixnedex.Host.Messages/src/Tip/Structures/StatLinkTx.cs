/*
 * LinkTx counter ids 0x01 to 0x16 in sequence. The size buckets at 0x06 to 0x0C match LinkRx, but
 * from 0x0D the ids diverge, e.g. FcsErrors is 0x0D here and 0x0F in LinkRx.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatLinkTx : byte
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
        FcsErrors = 0x0D,
        MpcpFrames = 0x0E,
        MpcpBytes = 0x0F,
        MpcpLinkFrames = 0x10,
        MpcpRegister = 0x11,
        MpcpGates = 0x12,
        GateFrames = 0x13,
        GateBytes = 0x14,
        OamFrames = 0x15,
        OamBytes = 0x16,
        All = 0xFF
    }
}
