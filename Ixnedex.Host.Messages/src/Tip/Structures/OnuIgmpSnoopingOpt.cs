/*
 * Byte flags; setting both bits, 0x03, combines DisableDnForwarding and DisableUpForwarding.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuIgmpSnoopingOpt : byte
    {
        None = 0x00,
        DisableDnForwarding = 0x01,
        DisableUpForwarding = 0x02
    }
}
