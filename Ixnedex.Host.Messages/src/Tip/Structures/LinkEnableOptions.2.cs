/*
 * 16-bit link-enable options where zero keeps the default behavior and 0x0001 is NoLedBlink.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LinkEnableOptions : ushort
    {
        DefaultBehavior = 0,
        NoLedBlink = 0x0001,
    }
}
