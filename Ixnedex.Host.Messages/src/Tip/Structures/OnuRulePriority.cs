/*
 * Sixteen rule priority levels, Pri0 to Pri15, each equal to the number in its name, so a byte
 * from 0 to 15 casts straight across; values above 0x0F have no name.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuRulePriority : byte
    {
        Pri0 = 0x00,
        Pri1 = 0x01,
        Pri2 = 0x02,
        Pri3 = 0x03,
        Pri4 = 0x04,
        Pri5 = 0x05,
        Pri6 = 0x06,
        Pri7 = 0x07,
        Pri8 = 0x08,
        Pri9 = 0x09,
        Pri10 = 0x0a,
        Pri11 = 0x0b,
        Pri12 = 0x0c,
        Pri13 = 0x0d,
        Pri14 = 0x0e,
        Pri15 = 0x0f,
    }
}
