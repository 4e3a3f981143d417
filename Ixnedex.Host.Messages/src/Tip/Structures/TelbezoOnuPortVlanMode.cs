/*
 * One-byte VLAN mode from 0 to 4, with SpecialTransparent at 0xFF.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuPortVlanMode : byte
    {
        Transparent = 0,
        Tag = 1,
        Translate = 2,
        Aggreation = 3,
        Trunk = 4,
        SpecialTransparent = 0xFF
    }
}
