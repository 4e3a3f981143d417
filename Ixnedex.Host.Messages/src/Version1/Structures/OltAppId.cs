/*
 * Byte ids 0x01 to 0x0F, one for each OLT application from IGMP to LUE stats, numbered in sequence
 * with no member at zero.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum OltAppID : byte
    {
        Igmp = 0x01,
        Eapol = 0x02,
        Oam = 0x03,
        Dhcp = 0x04,
        Arp = 0x05,
        Pppoe = 0x06,
        Mpcp = 0x07,
        Loopback = 0x08,
        FrameForward = 0x09,
        MgmtComm = 0x0A,
        Rstp = 0x0B,
        Ndp = 0x0C,
        DhcpV6 = 0x0D,
        MpcpReport = 0x0E,
        LueStats = 0x0F,
    }
}
