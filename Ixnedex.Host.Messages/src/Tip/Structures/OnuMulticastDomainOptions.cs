/*
 * 16-bit domain flags on bits 0 to 4; ProxyJoin|ProxyLeave is 0x0018.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OnuMulticastDomainOptions : ushort
    {
        None = 0,
        DisableAutoForwardingDown = 0x0001,
        DisableAutoForwardingUp = 0x0002,
        UnblockEvenIfMaxGroups = 0x0004,
        ProxyJoin = 0x0008,
        ProxyLeave = 0x0010,
    }
}
