/*
 * One-byte payload pattern code from 0 to 3; the default of 0 is Incrementing.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LoopbackPayloadType : byte
    {
        Incrementing = 0,
        Random= 1,
        AllOnes = 2,
        AllZeroes = 3,
    }
}
