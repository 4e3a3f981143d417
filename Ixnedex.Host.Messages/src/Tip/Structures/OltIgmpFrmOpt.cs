/*
 * Byte flags for IGMP frames on bits 0 to 2; FwdIfJoined|FwdIfNotJoined is 0x06.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltIgmpFrmOpt : byte
    {
        None = 0x00,
        DoNotProcessFrame = 0x01,
        FwdIfJoined = 0x02,
        FwdIfNotJoined = 0x04,
    }
}
