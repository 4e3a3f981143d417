/*
 * One-byte policy from 0 to 3; the default of 0 is AllowAll.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuPortVlanPolicy : byte
    {
        AllowAll = 0,
        ForwardOnVid = 1,
        DiscardUnknown = 2,
        AllowOnlyMembers = 3
    }
}
