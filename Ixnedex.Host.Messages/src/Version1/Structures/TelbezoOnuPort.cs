/*
 * 16-bit port numbers: 0 is the EPON port, and 1 and 2 are user ports.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuPort : ushort
    {
        Epon = 0,
        User1 = 1,
        User2 = 2
    }
}
