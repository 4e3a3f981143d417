/*
 * EponLifRx counter ids numbered 0x01 to 0x0F without gaps; None and All take 0x00 and 0xFF, so
 * new ids fit between 0x10 and 0xFE.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatEponLifRx : byte
    {
        None = 0x00,
        Byte = 0x01,
        Frame = 0x02,
        Crc8Err = 0x03,
        ErrPkt = 0x04,
        CodeErr = 0x05,
        FecBlkOk = 0x06,
        FecBlkCor = 0x07,
        FecBlkUnCor = 0x08,
        FecCorByte = 0x09,
        PostFecFrame = 0x0A,
        PostFecBadFrame = 0x0B,
        PreFecFrame = 0x0C,
        PreFecBadFrame = 0x0D,
        LaserIdlePower = 0x0E,
        FecPacketTooLongEvents = 0x0F,
        All = 0xFF
    }
}
