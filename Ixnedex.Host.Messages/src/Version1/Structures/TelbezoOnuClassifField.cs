/*
 * Byte codes 0x00 to 0x0B for the frame field a classification matches: MAC addresses, VLAN,
 * EtherType, IP fields, then ports.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuClassifField : byte
    {
        Da = 0x00,
        Sa = 0x01,
        VlanPri = 0x02,
        VlanId = 0x03,
        EthType = 0x04,
        DestIp = 0x05,
        SourceIp = 0x06,
        IpType = 0x07,
        IpTos = 0x08,
        IpPrec = 0x09,
        SourcePort = 0x0A,
        DestPort = 0x0B,
    }
}
