/*
 * 32-bit IPv6 mode mask whose defined bits are 0, 1, 3, 4, 5, 8, 9 and 11 to 15. DhcpSnooping,
 * DhcpAutoReport and RelayAgent share their bits with OltIPv4DhcpModeBits, but
 * MacBasedHwForwarding is 0x2000 here and 0x00200000 there.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltIPv6ModeBits : uint
    {
        None = 0,
        DhcpSnooping = 0x00000001,
        DhcpAutoReport = 0x00000002,
        RelayAgent = 0x00000008,
        DelegatedPrefixSwLearning = 0x00000010,
        DelegatedPrefixAutoReport = 0x00000020,
        NdpSnooping = 0x00000100,
        NdpProxy = 0x00000200,
        NdpSendBind = 0x00000800,
        NdpLearningFromRouterSolicitation = 0x00001000,
        MacBasedHwForwarding = 0x00002000,
        IPBasedHwForwarding = 0x00004000,
        ValidateUdpChecksum = 0x00008000
    }
}
