/*
 * One-byte field selector numbered implicitly from Reserved 0. DestinationMac is 1 through
 * DestinationPort at 17, then User0 to User5 take 18 to 23, so inserting a member shifts every
 * later value.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltFieldSelect : byte
    {
        Reserved = 0,
        DestinationMac,
        SourceMac, 
        EtherType,
        Svlan0,
        Svlan1,
        Cvlan0,
        Cvlan1,
        IpPriority,
        IpV6NextHeader,   // Jaguar rev.C 
        IpTtl,
        IpProtocol,
        IpSource,
        Ipv6SourceUpper,
        IpDestination,
        Ipv6DestinationUpper,
        SourcePort,
        DestinationPort,
        /// <summary>
        /// Offset into the packet after the EtherType. 
        /// </summary>
        User0,
        User1,
        User2,
        User3,
        User4,
        User5
    }
}
