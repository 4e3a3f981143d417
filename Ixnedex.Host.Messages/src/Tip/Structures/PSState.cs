/*
 * 16-bit flag set where PonBActive is bit 0 and the two signal-detect bits 1 and 2 can be set
 * together.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum PSState : ushort
    {
        None = 0,
        PonBActive = 1,
        SigDetectA = (1 << 1),
        SigDetectB = (1 << 2),
    }
}
