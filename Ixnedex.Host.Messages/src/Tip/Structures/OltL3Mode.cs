/*
 * 16-bit L3 mode mask whose members fill all 16 bits of the ushort. Names match
 * OltIPv4DhcpModeBits, but from RelayAgent on each sits one bit lower here, e.g.
 * ValidateUdpChecksum is 0x8000 here and 0x00010000 there.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltL3Mode : ushort
    {
        None = 0,
        DhcpSnooping = 0x0001,
        DhcpLearning = 0x0002,
        RelayAgent = 0x0004,
        RelayAgentSetGiaddr = 0x0008,
        InsertOpt82ForUnicast  =0x0010,
        TrustOtherRelayAgent = 0x0020,
        ArpSnooping = 0x0040,
        ArpProxy = 0x0080,
        RarpSnooping = 0x0100,
        RarpProxy = 0x0200,
        DisableUpArpReqValidation = 0x0400,
        DisableDnArpReplyValidation = 0x0800,
        DisableUpArpReplyValidation = 0x1000,
        ExcludeUdpFragments = 0x2000,
        ValidateIpChecksum = 0x4000,
        ValidateUdpChecksum = 0x8000,
    }
}
