/*
 * Implicit values: NotStripVlanTag is 0, StripVlanTag 1 and SwitchVlanTag 2.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuMulticastStripMode : byte
    {
        NotStripVlanTag,
        StripVlanTag,
        SwitchVlanTag
    }
}
