/*
 * IGMP handling bits in a 32-bit mask; bits 0 to 4 can be set together, e.g. OltForwarding |
 * OnuForwarding is 0x03.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;

    [Flags]
    public enum AutoIgmpFlags : uint
    {
        None = 0,
        OltForwarding = (1 << 0x00),
        OnuForwarding = (1 << 0x01),
        LeaveNotification = (1 << 0x02),
        ProxyGenerated = (1 << 0x03),
        BadChecksum = (1 << 0x04)
    }
}
