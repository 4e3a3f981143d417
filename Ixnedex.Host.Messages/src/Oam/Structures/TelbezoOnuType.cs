/*
 * Thirty-two-bit Onu type codes, numbered 0 to 8 with Sfu as zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuType : uint
    {
        Sfu = 0,
        Hgu = 1,
        Sbu = 2,
        BoxMdu = 3,
        SmallLCMdu = 4,
        BoxLCMdu = 5,
        ChassisLCMdu = 6,
        LCMdu = 7,
        Mtu = 8,
    }
}
