/*
 * 16-bit state flags: bit 0 is the protection switch state, and bits 1 and 2 are signal detect on
 * PON A and PON B.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuPSStateFlags : ushort
    {
        None = 0x00,
        ProtectionSwitchState = 0x0001,
        PonASignalDetect = 0x0002,
        PonBSignalDetect = 0x0004
    }
}
