/*
 * Byte flags where None and Stateless share 0. Normal (0x03) includes the Pinned bit, so
 * HasFlag(Pinned) is true for Normal.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum MulticastGroupJoinState : byte
    {
        None = 0x00,
        Stateless = 0x00,
        Pinned = 0x01,
        Normal = 0x03,
        NoChange = 0x04,
        RemoteDoNotSendReport = 0x10,
        RemoteSendReport = 0x20
    }
}
