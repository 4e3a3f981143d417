/*
 * One-byte VLAN modes 0 to 4, with SpecialTransparent set apart at 0xFF.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoVlanMode : byte
    {
        Transparent = 0,
        Tag = 1,
        Translation = 2,
        Aggregate = 3,
        Trunk = 4,
        SpecialTransparent = 0xFF,
    }
}
