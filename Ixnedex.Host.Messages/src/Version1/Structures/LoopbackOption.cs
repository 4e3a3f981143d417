/*
 * 16-bit option flags; bit 0 is RestoreDynamicMacs, and None clears every option.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;

    [Flags]
    public enum LoopbackOption : ushort
    {
        None = 0x00,
        RestoreDynamicMacs = 0x01
    }
}
