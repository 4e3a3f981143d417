/*
 * One-byte connector code, not a mask. Values run from 0x00 to 0x0C and then jump to 0x20–0x22, so
 * a raw code from 0x0D to 0x1F casts to an unnamed value.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LaserInfoConnector : byte
    {
        NotSpecified = 0x00,
        SC = 0x01,
        FiberChannelStyle1Copper = 0x02,
        FiberChannelStyle2Copper = 0x03,
        Bnc = 0x04,
        FiberChannelCoaxHeaders = 0x05,
        FiberJack = 0x06,
        LC = 0x07,
        MTRJ = 0x08,
        MU = 0x09,
        SG = 0x0A,
        OpticalPigtail = 0x0B,
        MpoParallelOptic = 0x0C,
        HssdcII = 0x20,
        CopperPigtail = 0x21,
        RJ45 = 0x22,
    }
}
