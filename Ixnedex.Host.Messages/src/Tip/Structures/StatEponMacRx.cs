/*
 * EponMacRx counter ids 0x01 to 0x12 in sequence, bounded by None 0x00 and All 0xFF. They are
 * sequential ids, not bits, so ORing two gives another id rather than a set, e.g. Bytes 0x01 |
 * Frames 0x02 = UnicastFrames 0x03.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatEponMacRx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        Undersize = 0x06,
        Oversize = 0x07,
        CrcError = 0x08,
        MpcpFrames = 0x09,
        MpcpBytes = 0x0A,
        Reports = 0x0B,
        ReportAbort = 0x0C,
        OamFrames = 0x0D,
        OamBytes = 0x0E,
        LlidError = 0x0F,
        DropUngranted = 0x10,
        RegisterReq = 0x11,
        RegisterAck = 0x12,
        All = 0xFF
    }
}
