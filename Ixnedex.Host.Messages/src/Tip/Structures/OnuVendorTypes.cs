/*
 * Vendor types as one bit each in a 16-bit field; several can be set at once, and None is the
 * empty set.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum OnuVendorTypes : ushort
    {
        None = 0,
        Ixnedex = (1 << 0x00),
        Interop = (1 << 0x01),
        KTExtInterop = (1 << 0x02),
        Velbenex = (1 << 0x03),
        Lorretor = (1 << 0x04),     
    }
}
