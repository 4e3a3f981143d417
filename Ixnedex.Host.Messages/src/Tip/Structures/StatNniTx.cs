/*
 * NniTx counter ids 0x01 to 0x10 in sequence. Ids 0x01 to 0x0C match the other Tx groups' byte,
 * frame and size-bucket ids, and 0x0D onward are NNI counters ending with BufferUnderrun.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatNniTx : byte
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
        CrcGen = 0x0D,
        PauseFrames = 0x0E,
        ErroredBytes = 0x0F,
        BufferUnderrun = 0x10,
        All = 0xFF
    }
}
