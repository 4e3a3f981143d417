namespace Utilities
{
    public enum OnuLueFieldSelectType
    {
        EthCos,
        Ipv4Tos,
        Ipv6ExHdrSourcePort,
        Ipv6ExHdrDestPort,
        Ipv6ExHdrSequenceNum,
        Ipv6ExHdrAckNum,
        Ipv6ExHdrOffset,
        Ipv6ExHdrReserved,
        Ipv6ExHdrEcn,
        Ipv6ExHdrControl,
        Ipv6ExHdrWindow,
        Ipv6ExHdrChecksum,
        Ipv6ExHdrUrgentPointer,
        Ipv6ExHdrOptionsAndpadding
    }
}
