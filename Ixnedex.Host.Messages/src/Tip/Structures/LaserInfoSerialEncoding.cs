/*
 * One-byte encoding code from 0 to 6 with exclusive values; zero, the default for an unset field,
 * is Unspecified.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LaserInfoSerialEncoding : byte
    {
        Unspecified = 0,
        Enc8B10B = 1,
        Enc4B5B = 2,
        Nrz = 3,
        Manchester = 4,
        SonetScrambled = 5,
        Enc64B66B = 6
    }
}
