/*
 * One-byte revision code from 0 to 3; zero, the default, is Undefined.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LaserInfoSff8472Compliance : byte
    {
        Undefined = 0x00,
        Rev93 = 0x01,
        Rev95 = 0x02,
        Rev102 = 0x03
    }
}
