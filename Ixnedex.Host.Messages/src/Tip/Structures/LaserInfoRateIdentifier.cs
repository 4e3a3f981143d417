/*
 * One-byte rate identifier numbered 0 to 4, where zero means unspecified.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LaserInfoRateIdentifier : byte
    {
        Unspecified = 0,
        Sff8079 = 1,
        Sff8431RxOnly = 2,
        Sff8431RxAndTx = 3,
        Sff8431TxOnly = 4
    }
}
