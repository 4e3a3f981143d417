/*
 * One-byte subtypes that pick which slow protocol a frame carries.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum SlowProtocolSubtype : byte
    {
        Lacp = 0x01,
        Lamp = 0x02,
        Oam = 0x03,
    }
}
