/*
 * 16-bit port where Epon is 0, the default, then User1 is 1 and User2 is 2.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuPort : ushort
    {
        Epon,
        User1,
        User2
    }
}
