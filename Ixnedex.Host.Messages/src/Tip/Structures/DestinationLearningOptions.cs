/*
 * Bit flags over a 16-bit ushort for destination learning; members combine with bitwise OR, and
 * only the low eight bits are defined.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum DestinationLearningOptions : ushort
    {
        None = 0,
        MacOverwrite = 0x0001,
        Reserved = 0x0002,
        L2Learning = 0x0004,
        DhcpV4Learning = 0x0008,
        DhcpV6Learning = 0x0010,
        PppoeLearning = 0x0020,
        DisableMacMove = 0x0040,
        RetainStaticL2Entries = 0x0080,
    }
}
