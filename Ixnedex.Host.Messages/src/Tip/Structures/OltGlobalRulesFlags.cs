/*
 * Byte flags type whose only member is None, value 0.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltGlobalRulesFlags : byte
    {
        None = 0x00,
    }
}
