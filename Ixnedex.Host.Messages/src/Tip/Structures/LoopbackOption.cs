/*
 * 16-bit flags with one defined bit, 0x0001; zero gives None.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum LoopbackOption : ushort 
    {
        None = 0,
        RestoreDynamicMacs = 0x0001,
    }
}
