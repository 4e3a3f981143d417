/*
 * EponLifTx counter ids, sequential from 0x01 to 0x07, with None at 0 and All at 0xFF.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatEponLifTx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        FecBlk = 0x03,
        LaserPower = 0x04,
        LaserVcc = 0x05,
        LaserBias = 0x06,
        LaserTemp = 0x07,
        All = 0xFF
    }
}
