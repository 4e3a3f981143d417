/*
 * One-byte action where 0, the default, is Discard and 1 is Ignore.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuIgmpVlanGroupAction : byte
    {
        Discard = 0x00,
        Ignore = 0x01
    }
}
