/*
 * Implicit values 0 to 3 cover the snooping modes, then PassThrough jumps to 0x7F.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuMulticastSwitchingMode : byte
    {
        IgmpMldSnooping,
        TelbezoControllableIgmpMld,
        IgmpSnooping,
        TelbezoControllableIgmp,
        PassThrough = 0x7F
    }
}
