/*
 * One-byte selector where zero means no selector and 1 selects by Vid.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum DomainSelector : byte
    {
        None = 0,
        Vid = 1,
    }
}
