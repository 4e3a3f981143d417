/*
 * 32-bit uint type code with implicit values from Sfu 0 through Mtu 8.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuType : uint
    {
        Sfu,
        Hgu,
        Sbu,
        BoxMdu,
        SmallLCMdu,
        BoxLCMdu,
        ChassisLCMdu,
        LCMdu,
        Mtu
    }
}
