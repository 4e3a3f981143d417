/*
 * Byte flags where None and DoNotGenerateLeave both equal 0, so HasFlag on either is always true.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum MulticastGroupLeaveState : byte
    {
        None = 0x00,
        DoNotGenerateLeave = 0x00,
        GenerateLeave = 0x01,
        NoChange = 0x04,
        RemoteDoNotGenerate = 0x10,
        RemoteGenerate = 0x20
    }
}
