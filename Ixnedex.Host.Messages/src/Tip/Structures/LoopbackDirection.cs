/*
 * Values start at 1, so a default-initialised field of 0 names no direction.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LoopbackDirection : byte
    {
        UpstreamToDownstream = 1,
        DownstreamToUpstream = 2,
        CrossNni = 3,
    }
}
