/*
 * 16-bit option flags; None is 0, and SwitchStateOnLos in bit 0 is the only option bit.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum StaticRegistrationProtectionOptions : ushort
    {
        None = 0x00,
        SwitchStateOnLos = 0x01
    }
}
