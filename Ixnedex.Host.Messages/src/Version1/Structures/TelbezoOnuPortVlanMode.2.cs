/*
 * Byte VLAN modes for a port: 0 transparent, 1 tag, 2 translate.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuPortVlanMode : byte
    {
        Transparent = 0x00,
        Tag = 0x01,
        Translate = 0x02
    }
}
