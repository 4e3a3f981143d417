/*
 * Byte codes 0x0 to 0x0A that select an OLT frame field, from MAC addresses to IP protocol.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum OltFieldSelect : byte
    {
        Da = 0x0,
        Sa = 0x1,
        LlidIndex = 0x2,
        EthType = 0x3,
        Vlan = 0x4,
        TosPri = 0x5,
        IpDa = 0x6,
        CosPri = 0x7,
        CosPriOnly = 0x8,
        UdpDestPort = 0x9,
        IpProtocol = 0x0A
    }
}
