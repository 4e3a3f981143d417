/*
 * Values start at 1, so a default-initialised field of 0 names no location.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LoopbackLocation : byte
    {
        Mac =1,
        Phy=2,
    }
}
