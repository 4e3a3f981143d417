/*
 * Sequential byte codes 0 to 3, one per reason; they are plain values, not flags to combine.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum PSReason : byte
    {
        Host = 0,
        Los = 1,
        Mpcp = 2,
        HighBer = 3,
    }
}
