/*
 * Two 16-bit choices that are not a mask: zero is UseBroadcast and all ones (0xFFFF) is
 * AllocMcast.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum DomainLinkAllocOption : ushort
    {
        UseBroadcast = 0,
        AllocMcast = 0xFFFF,
    }
}
