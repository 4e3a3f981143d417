/*
 * Sixteen-bit flags field whose seven members are single bits from 1 to 64, combined with bitwise
 * OR; None is zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;

    [Flags]
    public enum OamFlags : ushort
    {
        None = 0,
        LinkFault = 1,
        DyingGasp = 2,
        CriticalEvent = 4,
        LocalEvaluating = 8,
        LocalStable = 16,
        RemoteEvaluating = 32,
        RemoteStable = 64
    }
}
