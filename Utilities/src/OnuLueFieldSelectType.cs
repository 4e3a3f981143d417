/*
 * Names the packet fields an ONU field selector can pick, as sequential integers rather than bit
 * flags.
 */
namespace Utilities
{
    public enum OnuLueFieldSelectType
    {
        /// <summary>
        /// Implicit numbering starts here, so EthCos is 0 and Ipv6ExHdrOptionsAndpadding is 13;
        /// inserting a member shifts each later implicit value.
        /// </summary>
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
        Ipv6ExHdrOptionsAndpadding,

        /// <summary>
        /// Presets OltMessages' UtilityOnuLueFieldSelectors maps to a layer, dword, bit and width.
        /// </summary>
        IPv4TOS = Ipv4Tos,
        /// <summary>
        /// Set to 14, one past Ipv6ExHdrOptionsAndpadding, so the presets reuse no value; OuterVid
        /// follows as 15 through PPPoESessionID at 26.
        /// </summary>
        IPv6Priority = 14,
        OuterVid,
        OuterTagType,
        CDMACName,
        UDA,
        InnerDot1p,
        OuterIPv4TOS,
        OuterIPv6Priority,
        InnerVid,
        InnerTagType,
        PPPoEDiscoveryPacketCode,
        PPPoEType,
        PPPoESessionID
    }
}
