/*
 * EponMacTx counter ids 0x01 to 0x0F. Same-named counters differ from EponMacRx, e.g. RegisterReq
 * is 0x0D here and 0x11 in Rx, so values are not shared across groups.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatEponMacTx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        MpcpFrames = 0x06,
        MpcpBytes = 0x07,
        MpcpDiscoveryTimeouts = 0x08,
        MpcpDiscoveryWindows = 0x09,
        GateFrames = 0x0A,
        OamFrames = 0x0B,
        OamBytes = 0x0C,
        RegisterReq = 0x0D,
        RegisterAck = 0x0E,
        Reports = 0x0F,
        All = 0xFF
    }
}
