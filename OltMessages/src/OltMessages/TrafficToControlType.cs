/*
 * Bit flags selecting which traffic classes to control; values combine with bitwise OR, so
 * Broadcast | Unicast is 0x09.
 */
namespace OltMessages
{
    using System;

    [Flags]
    public enum TrafficToControlType : byte
    {
        Broadcast = 0x01,
        Multicast = 0x02,
        ReservedMulticast = 0x04,
        Unicast = 0x08,
        UnknownUnicast = 0x10,
        Bit5 = 0x20,
        Bit6 = 0x40,
        Bit7 = 0x80
    }
}
