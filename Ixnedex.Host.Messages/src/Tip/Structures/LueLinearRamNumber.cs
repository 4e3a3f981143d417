/*
 * One-byte RAM number from 0 to 3, alternating Common and Index entries.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LueLinearRamNumber : byte
    {
        CommonC = 0,
        IndexC =1,
        CommonF =2,
        IndexF = 3,
    }
}
