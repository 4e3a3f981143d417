/*
 * Byte flags on bits 0 to 2; ResumeTraffic and StopTraffic are separate bits.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuGlobalRulesFlags : byte
    {
        None = 0x00,
        ResumeTraffic = 0x01,
        StopTraffic = 0x02,
        EraseRules = 0x04
    }
}
