/*
 * One-byte application identifier numbered 1 to 15 without gaps; zero has no member, so a default
 * field names no application.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltAppID : byte
    {
        Igmp = 1,
        Eapol = 2,
        Oam = 3,
        Dhcp = 4,
        Arp = 5,
        Pppoe = 6,
        Mpcp = 7,
        Loopback = 8,
        FrameForward = 9,
        MgmtComm = 10,
        Rstp = 11,
        Ndp = 12,
        DhcpV6 = 13,
        MpcpReport = 14,
        LueStats = 15
    }
}
