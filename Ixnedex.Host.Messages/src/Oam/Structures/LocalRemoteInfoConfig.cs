/*
 * One-byte bit set in which each capability is its own bit; combine them with bitwise OR, and None
 * is zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;

    [Flags]
    public enum LocalRemoteInfoConfig : byte
    {
        None = 0,
        OamMode = 1,
        UnidirectionalSupport = 2,
        OamRemoteLoopbackSupport = 4,
        LinkEvents = 8,
        VariableRetrieval = 16,
    }
}
