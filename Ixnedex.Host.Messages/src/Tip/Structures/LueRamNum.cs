/*
 * One-byte RAM number from 0 to 15 with exclusive values. 0 and 2 are linear tables, 1, 3 and 4
 * are main binary RAMs, and 5 is the standby main RAM. 6 to 10 are shadow RAMs, and 11 to 15
 * address main and shadow together for RAMs 1 to 5.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LueRamNum : byte
    {
        ThirdStageCommonLinearTable = 0,
        BinaryMainRAM1 = 1,
        SixthStageCommonLinearTable = 2,
        BinaryMainRAM3 =3,
        BinaryMainRAM4 = 4,
        BinaryMainStandbyRAM5 = 5,
        BinaryShadowRAM1 = 6,
        BinaryShadowRAM2 = 7,
        BinaryShadowRAM3 = 8,
        BinaryShadowRAM4 = 9,
        BinaryShadowStandbyRAM5 = 10,
        BinaryMainAndShadowRAM1 = 11,
        BinaryMainAndShadowRAM2 = 12,
        BinaryMainAndShadowRAM3 = 13,
        BinaryMainAndShadowRAM4 = 14,
        BinaryMainAndShadowRAM5 = 15,
    }
}
