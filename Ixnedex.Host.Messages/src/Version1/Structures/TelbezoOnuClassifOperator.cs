/*
 * Byte match operators 0 to 7, bounded by NeverMatch at 0 and AlwaysMatch at 7.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuClassifOperator : byte
    {
        NeverMatch = 0x00,
        Equal = 0x01,
        NotEqual = 0x02,
        Lteq = 0x03,
        Gteq = 0x04,
        Exist = 0x05,
        NotExist = 0x06,
        AlwaysMatch = 0x07,
    }
}
