/*
 * Describes the OnuIgmpPortBitmap enumeration to the framework as byte values in the IGMP
 * category, with one entry for each of eight UNI ports.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuIgmpPortBitmapDescriptor
            : EnumDescriptor<OnuIgmpPortBitmap, byte>
    {
        public OnuIgmpPortBitmapDescriptor()
            : base("OnuIgmpPortBitmap", "ONU IGMP Port Bitmap", "IGMP port bitmap to use for UNI ports",
                    Categories.Igmp, true)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each port takes one distinct bit, Port n at 1 << (n - 1), so Port5 is 0x10 and Port8
            // is 0x80, and the eight ports exactly fill one byte.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Port1", "Port1", "UNI port 1", 0x01), 
                new EnumEntryDescriptor<byte>("Port2", "Port2", "UNI port 2", 0x02), 
                new EnumEntryDescriptor<byte>("Port3", "Port3", "UNI port 3", 0x04), 
                new EnumEntryDescriptor<byte>("Port4", "Port4", "UNI port 4", 0x08), 
                new EnumEntryDescriptor<byte>("Port5", "Port5", "UNI port 5", 0x10), 
                new EnumEntryDescriptor<byte>("Port6", "Port6", "UNI port 6", 0x20), 
                new EnumEntryDescriptor<byte>("Port7", "Port7", "UNI port 7", 0x40), 
                new EnumEntryDescriptor<byte>("Port8", "Port8", "UNI port 8", 0x80), 
            };
        }
    }
}
