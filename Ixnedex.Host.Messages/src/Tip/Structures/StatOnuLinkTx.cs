/*
 * OnuLinkTx counter ids 0x01 to 0x16. Up to 0x11 it matches OnuEponTx; from 0x12 it holds link
 * counters, with BytesUnused at the id where OnuEponTx has UnusedBytes, then OAM and MPCP frame
 * counts.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatOnuLinkTx : byte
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
        BytesUnused = 0x12,
        OamFrames = 0x13,
        MpcpReports = 0x14,
        MpcpRequest = 0x15,
        MpcpRegAck = 0x16,
        All = 0xFF
    }
}
