/*
 * One-byte multicast switch modes 0 to 3, with Undefined set apart at 0x7F.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMulticastSwitchMode : byte
    {
        IgmpSnooping = 0,
        TelbezoControllableIgmp = 1,
        IgmpMldSnooping = 2,
        TelbezoControllableIgmpMld = 3,
        Undefined = 0x7F
    }
}
