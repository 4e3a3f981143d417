/*
 * Ways an IGMP join can be held, as flags, where Normal equals Pinned|Reserved.
 */
using System;

namespace PcHostGui.Templates
{
    [Flags]
    public enum IgmpJoinWays
    {
        Stateless = 0,
        Pinned = 1,
        Reserved = 2,
        Normal = 3
    }
}
