/*
 * 32-bit mode mask for IPv4 DHCP, ARP and RARP handling. Bits 0, 1 and 3 to 25 are defined, bit 2
 * has no member, and bits 26 to 31 are unused.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltIPv4DhcpModeBits : uint
    {
        None = 0,
        DhcpSnooping = 0x00000001,
        DhcpAutoReport = 0x00000002,
        /// <summary>
        /// From here on, names shared with OltL3Mode sit one bit higher. OltL3Mode.RelayAgent is
        /// 0x0004, so a direct cast lands on the undefined bit 2 here.
        /// </summary>
        RelayAgent = 0x00000008,
        RelayAgentSetGiaddr = 0x00000010,
        InsertOpt82ForUnicast = 0x00000020,
        TrustOtherRelayAgent = 0x00000040,
        ArpSnooping = 0x00000080,
        ArpProxy = 0x00000100,
        RarpSnooping = 0x00000200,
        RarpProxy = 0x00000400,
        DisableUpArpReqValidation = 0x00000800,
        DisableDnArpReplyValidation = 0x00001000,
        DisableUpArpReplyValidation = 0x00002000,
        ExcludeUdpFragments = 0x00004000,
        ValidateIpChecksum = 0x00008000,
        ValidateUdpChecksum = 0x00010000,
        /// <summary>
        /// These four names match OltL3ExtendedOptions bits 0 to 3 shifted left by 17, e.g. 0x0001
        /// &lt;&lt; 17 = 0x00020000.
        /// </summary>
        DisableDnInformAckReplyValidation = 0x00020000,
        DisableUpReleaseValidation = 0x00040000,
        DisableUpDeclineValidation = 0x00080000,
        OverwriteClientOption82 = 0x00100000,
        MacBasedHwForwarding = 0x00200000,
        IPBasedHwForwarding = 0x00400000,
        InsertOption82BeforeClient = 0x00800000,
        AppendOption82AfterClient = 0x01000000,
        RemoveClientOption82 = 0x02000000        
    }
}
