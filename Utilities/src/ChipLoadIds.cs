/*
 * Gives names to sixteen-bit chip load identifiers, each stored as a fixed ushort value.
 */
namespace Utilities
{
    public enum ChipLoadIds : ushort
    {
    	Tk3721 = 0x3721,
    	Tk3713 = 0x3713,
    	Tk3713Marvell = 0x4D13,
    	Tk3713NTT = 0x4E13,
    	Tk3711 = 0x3711,
    	Tk3701 = 0x3701,
    	Tk3714 = 0x3714, 
    	Tk21C2 = 0x21C2,
    	Tk4315 = 0x4315,
    	Tk3715 = 0x3715,
    	Tk6D15 = 0x6D15
    }
}
