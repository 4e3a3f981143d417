/*
 * One-byte optical hardware code from 0 to 4; zero is None.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltOpticalHardwareType : byte
    {
        None = 0,
        Sff8472 = 1,
        Adc7992 = 2,
        Adc7992Hybrid = 3,
        StrobeOnly = 4,
    }
}
