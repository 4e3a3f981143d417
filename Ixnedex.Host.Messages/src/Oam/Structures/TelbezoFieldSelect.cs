namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Classification field codes; the same values as TelbezoOnuClassifField, so keep the two in step.
    /// </summary>
    public enum TelbezoFieldSelect : byte
    {
        Da = 0,
        Sa = 1,
        VlanPri = 2,
        VlanId = 3,
        EthType = 4,
        DestIp = 5,
        SourceIp = 6,
        IpType = 7,
        IpTos = 8,
        IpPrec = 9,
        SourcePort = 10,
        DestPort = 11,
        IpVer = 12,
        IpFlowLabel = 13,
        DstIpv6 = 14,
        SrcIpv6 = 15,
        DstIpv6Pre = 16,
        SrcIpv6Pre = 17,
        NxtHdr = 18,
    }
}
