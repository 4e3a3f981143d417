/*
 * Byte flags with one defined bit, 0x01, which is UseBinaryStandbyRam.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltSwitchingMiscOptions : byte
    {
        None = 0x00,
        UseBinaryStandbyRam = 0x01
    }
}
