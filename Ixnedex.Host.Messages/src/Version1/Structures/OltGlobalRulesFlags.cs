/*
 * Byte flag set that defines only None, so 0 is its only named value and no bit carries a name.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;

    [Flags]
    public enum OltGlobalRulesFlags : byte
    {
        None = 0x0
    }
}
