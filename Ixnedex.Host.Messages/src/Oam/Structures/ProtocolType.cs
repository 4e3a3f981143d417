/*
 * Sixteen-bit EtherType values that name the protocol carried in an Ethernet frame.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum ProtocolType : ushort
    {
        IPv4 = 0x0800,
        Arp = 0x0806,
        Vlan = 0x8100,
        IPv6 = 0x86dd,
        Mpcp = 0x8808,
        Oam = 0x8809,
        Eapol = 0x888e,
        Loopback = 0x9000,
    }
}
