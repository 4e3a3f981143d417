/*
 * Sixteen-bit result codes for Lorretor exchanges; OK is zero and each error code is a distinct
 * nonzero value.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum LorretorErrorCode : ushort
    {
        OK = 0x0000,
        BadSize = 0x0600,
        BadBlockIndex = 0x0800,
        BadCrc = 0x0900,
        UnknownType = 0x0E00,
        NoHeaderReceive = 0x1100,
        NotStarted = 0x1200,
    }
}
