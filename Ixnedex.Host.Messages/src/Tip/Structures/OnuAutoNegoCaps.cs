/*
 * 16-bit auto-negotiation capability mask on bits 0 to 7, plus bit 15 for Mbps2000; e.g.
 * FullDuplex|Mbps1000 = 0x0012.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuAutoNegoCaps : ushort
    {
        None = 0x00,
        HalfDuplex = 0x0001,
        FullDuplex = 0x0002,
        Mbps10 = 0x0004,
        Mbps100 = 0x0008,
        Mbps1000 = 0x0010,
        Mbps10000 = 0x0020,
        FlowCtrl = 0x0040,
        AutoMdi = 0x0080,
        Mbps2000 = 0x8000,
    }
}
