/*
 * LinkRx counter ids 0x01 to 0x1C in sequence. Ids 0x06 to 0x0C are frame-size buckets in rising
 * order, the last counting frames over 1518 bytes.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatLinkRx : byte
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
        /// <summary>
        /// 0x0D onward hold error, MPCP and OAM counters, with LaserPower last at 0x1C.
        /// </summary>
        UndersizeFrames = 0x0D,
        OversizeFrames = 0x0E,
        FcsErrors = 0x0F,
        LineCodeErrors = 0x10,
        MpcpFrames = 0x11,
        MpcpBytes = 0x12,
        MpcpRegisterReq = 0x13,
        MpcpRegisterAck = 0x14,
        ReportFrames = 0x15,
        ReportBytes = 0x16,
        OamFrames = 0x17,
        OamBytes = 0x18,
        MpcpRegisters = 0x19,
        MpcpGates = 0x1A,
        LineCodeErrorMax = 0x1B,
        LaserPower = 0x1C,
        All = 0xFF
    }
}
