/*
 * Byte codes for where a loopback happens: 1 at the MAC, 2 at the PHY; zero has no name.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum LoopbackLocation : byte
    {
        Mac = 0x01,
        Phy = 0x02
    }
}
